/*
 * Reports the AVC power input as one bit read through the given LaneDeviceController, at the port
 * and bit passed to the constructor; the ReadCoil value comes back unchanged and exceptions are
 * rethrown.
 */
using System;

namespace LaneDeviceIOCardController
{
    class DevcieAVCPower
    {

        private int DevcieAVCPortPowerAdd;
        private int DevcieAVCBitPowerAdd;
        LaneDeviceController Dlc;

        public DevcieAVCPower(LaneDeviceController DLC, int AVCPortPowerAdd, int AVCBitPowerAdd)
        {
            Dlc = DLC;
            DevcieAVCPortPowerAdd = AVCPortPowerAdd;
            DevcieAVCBitPowerAdd = AVCBitPowerAdd;
        }

        public int GetAVCPowerStatus()
        {
            try
            {
                return Dlc.ReadCoil(DevcieAVCPortPowerAdd, DevcieAVCBitPowerAdd);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
