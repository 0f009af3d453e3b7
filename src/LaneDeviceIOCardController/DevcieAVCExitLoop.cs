/*
 * Reads one input bit, at the port and bit given to the constructor, through the
 * LaneDeviceController passed in, and returns that controller's ReadCoil value unchanged; any
 * exception from the controller is rethrown.
 */
using System;

namespace LaneDeviceIOCardController
{
    class DevcieAVCExitLoop
    {
        private int DeviceAVCExitloopPortAdd;
        private int DeviceAVCExitloopBitAdd;
        LaneDeviceController Ldc;

        public DevcieAVCExitLoop(LaneDeviceController LDC, int DevicePortAVCExitloopAdd, int DeviceBitAVCExitloopAdd)
        {
            Ldc = LDC;
            DeviceAVCExitloopPortAdd = DevicePortAVCExitloopAdd;
            DeviceAVCExitloopBitAdd = DeviceBitAVCExitloopAdd;
        }

        public int GetDeviceAVCExitLoop()
        {
            try
            {
                return Ldc.ReadCoil(DeviceAVCExitloopPortAdd, DeviceAVCExitloopBitAdd);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
