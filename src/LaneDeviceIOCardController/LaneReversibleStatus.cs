/*
 * Drives a lane-reverse output coil and reads a separate status coil through a shared
 * LaneDeviceController, so command and feedback use different port and bit addresses. Switching on
 * writes 1 and switching off writes 0 to the command coil; the status check returns what ReadCoil
 * reports for the status coil.
 */
namespace LaneDeviceIOCardController
{
    public class LaneReversibleStatus
    {
        private int PortLaneReverseAddress;
        private int BitLaneReverseAddress;
        /// <summary>
        /// This status port and bit pair is only read here; no method in this class writes to it.
        /// </summary>
        private int StatusPortLaneReverseAddress;
        private int BitStatusLaneReverseAddress;
        private LaneDeviceController lDc;
        public LaneReversibleStatus(LaneDeviceController LDC, int PortLaneReverseAdd, int BitLaneReverseAdd, int StatusPortLaneReverseAdd, int StatusBitLaneReverseAdd)
        {
            lDc = LDC;
            PortLaneReverseAddress = PortLaneReverseAdd;
            BitLaneReverseAddress = BitLaneReverseAdd;
            StatusPortLaneReverseAddress = StatusPortLaneReverseAdd;
            BitStatusLaneReverseAddress = StatusBitLaneReverseAdd;
        }

        /// <summary>
        /// Switch lane reverse on.
        /// </summary>
        public void ReversLaneOn()
        {
            try
            {
                lDc.WriteCoil(PortLaneReverseAddress, BitLaneReverseAddress, 1);
            }
            catch (System.Exception c)
            {

                throw c;
            }
            
        }

        /// <summary>
        /// Switch lane reverse off.
        /// </summary>
        public void ReversLaneOff()
        {
            try 
            {
                lDc.WriteCoil(PortLaneReverseAddress, BitLaneReverseAddress, 0);
            }
            catch (System.Exception c)
            {

                throw c;
            }            
        }

        /// <summary>
        /// Check for the lane Reverse status.
        /// </summary>
        public int ReversLaneStatus()
        {
            try
            {
                // Reads the status pair, not the command pair written by ReversLaneOn and
                // ReversLaneOff.
                return lDc.ReadCoil(StatusPortLaneReverseAddress, BitStatusLaneReverseAddress);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
    }   
}
