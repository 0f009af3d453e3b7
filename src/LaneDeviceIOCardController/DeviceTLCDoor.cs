/*
 * Wraps one input coil on the shared lane driver. The constructor stores the driver and a port/bit
 * pair, and GetStatus returns ReadCoil for that pair, rethrowing any error, including a null
 * driver, for the caller to handle.
 */
using System;
using ESCPOSControllDriver;
namespace LaneDeviceIOCardController
{
    public class DeviceTLCDoor
    {
        int TLCPortDoorAdd;
        int TLCBitDoorAdd;
        LaneDeviceController ldc;
        public DeviceTLCDoor(LaneDeviceController LDC,int PortDoorTLCAdd, int BitDoorTLCAdd)
        {
            ldc = LDC;
            TLCPortDoorAdd = PortDoorTLCAdd;
            TLCBitDoorAdd = BitDoorTLCAdd;
        }
        public int GetStatus()
        {
            try
            {
                return ldc.ReadCoil(TLCPortDoorAdd, TLCBitDoorAdd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
