/*
 * Reports the IR barrier safety input through the given LaneDeviceController. GetStatus reads
 * fixed port 0 bit 5, so the port and bit stored by the constructor do not steer the read;
 * exceptions are rethrown.
 */
using System;

namespace LaneDeviceIOCardController
{
    public class DeviceIRBarrierSafety
    {
        private int PortIRSafetyAddress;
        private int BitIRSafetyAddress;
        LaneDeviceController Ldc;
        public DeviceIRBarrierSafety(LaneDeviceController LDC, int PortIRSafetyAdd, int BitIRSafetyAdd)
        {
            Ldc = LDC;
            PortIRSafetyAddress = PortIRSafetyAdd;
            BitIRSafetyAddress = BitIRSafetyAdd;
        }

        //Added on 03 Jan 2013
        public int GetStatus()
        {
            try
            {
                return Ldc.ReadCoil(0, 5);

            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
