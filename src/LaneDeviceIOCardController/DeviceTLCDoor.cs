using System;
using ESCPOSControllDriver;
namespace LaneDeviceIOCardController
{
    public class DeviceTLCDoor
    {
        int TLCPortDoorAdd;
        int TLCBitDoorAdds;
        LaneDeviceController ldc;
        public DeviceTLCDoor(LaneDeviceController LDC,int PortDoorTLCAdd, int BitDoorTLCAdd)
        {
            ldc = LDC;
            TLCPortDoorAdd = PortDoorTLCAdd;
            TLCBitDoorAdds = BitDoorTLCAdd;
        }
        public int GetStatus()
        {
            try
            {
                int status;
                status = ldc.ReadCoil(TLCPortDoorAdd, TLCBitDoorAdds);
                return status;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
