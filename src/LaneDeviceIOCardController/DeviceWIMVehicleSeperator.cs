namespace LaneDeviceIOCardController
{
    public class DeviceWIMVehicleSeperator
    {

        private int PortVehicleSeperatorAdd;
        private int BitVehicleSeperatorAdd;
        private LaneDeviceController lc;

        /// <summary>
        /// Wim Vehicle Seperator Information.
        /// </summary>
        /// <param name="LC">LaneDeviceController instance</param>
        /// <param name="PortVehicleSeperatorAddress">Port Address</param>
        /// <param name="BitVehicleSeperatorAddress">Bit Address</param>        
        public DeviceWIMVehicleSeperator(LaneDeviceController LC, int PortVehicleSeperatorAddress, int BitVehicleSeperatorAddress)
        {
            lc = LC;
            PortVehicleSeperatorAdd = PortVehicleSeperatorAddress;
            BitVehicleSeperatorAdd = BitVehicleSeperatorAddress;
        }

        /// <summary>
        /// Returns Wim Vehicle Seperator status.
        /// </summary>
        /// <returns>int: Status.</returns>
        public int GetStatus()
        {
            try
            {
                return lc.ReadCoil(PortVehicleSeperatorAdd, BitVehicleSeperatorAdd);
            }
            catch (System.Exception e)
            {
                throw e;
            }            
        }
    }
}
