/*
 * Reads the MBC input at fixed port 1 bit 4 through the given LaneDeviceController. GetMBCStatus
 * does not read the port and bit the constructor stores, and any exception is rethrown.
 */
using System;

namespace LaneDeviceIOCardController
{
    class DeviceMBCController
    {
        private int PortMBCAddress;
        private int BitMBCAddress;
        LaneDeviceController ldc;
        public DeviceMBCController(LaneDeviceController LDC, int PortMBCAdd, int BitMBCAdd)
        {
            ldc = LDC;
            PortMBCAddress = PortMBCAdd;
            BitMBCAddress = BitMBCAdd;
        }

        public int GetMBCStatus()
        {
            try
            {
                return ldc.ReadCoil(1, 4);
            }
            catch (Exception e)
            {

                throw e;
            }
        }
    }
}
