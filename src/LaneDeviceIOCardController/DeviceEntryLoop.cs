/*
 * Reads the entry loop input through the given LaneDeviceController. The fields named Exitloop
 * hold the constructor's port and bit, and GetEntryLoop reads exactly those, rethrowing any
 * exception.
 */
using System;

namespace LaneDeviceIOCardController
{
    class DeviceEntryLoop
    {
        private int ExitloopPortAddress;
        private int ExitloopBitAddress;
        LaneDeviceController Ldc;

        public DeviceEntryLoop(LaneDeviceController LDC, int PortExitLoopAddress, int BitExitLoopAdd)
        {
            Ldc = LDC;
            ExitloopPortAddress = PortExitLoopAddress;
            ExitloopBitAddress = BitExitLoopAdd;
        }

        public int GetEntryLoop()
        {


            try
            {
                return Ldc.ReadCoil(ExitloopPortAddress, ExitloopBitAddress);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
