namespace LaneDeviceIOCardController
{
    public class DeviceWIMLoop
    {
        private int PortWIMLoopAddr;
        private int BitWIMLoopAddr;
        private LaneDeviceController lDc;
        /// <summary>
        /// WIMLoop Device details.
        /// </summary>
        public DeviceWIMLoop(LaneDeviceController LDC, int PortLoopAdd, int BitLoopAdd)
        {
            lDc = LDC;
            PortWIMLoopAddr = PortLoopAdd;
            BitWIMLoopAddr = BitLoopAdd;
        }

        /// <summary>
        /// Returns the status of the WIMLoop whether it is occupied or not.     
        /// </summary>
        public int GetStatus()
        {
            try
            {
                return lDc.ReadCoil(PortWIMLoopAddr, BitWIMLoopAddr);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
    }
}
