using System;

namespace LaneDeviceIOCardController
{
    class DeviceOHLS
    {

        private int PortoHLSAdd;
        private int BitoHLSAdd;
        private int PortStatusoHLSAdd;
        private int BitStatusoHLSAdd;
        LaneDeviceController Ldc;


        public DeviceOHLS(LaneDeviceController LDC, int PortOHLSAdd, int BitOHLSAdd, int StatusPortOHLSAdd, int StatusBitOHLSAdd)
        {
            Ldc = LDC;
            PortoHLSAdd = PortOHLSAdd;
            BitoHLSAdd = BitOHLSAdd;
            PortStatusoHLSAdd = StatusPortOHLSAdd;
            BitStatusoHLSAdd = StatusBitOHLSAdd;
        }

        public void LaneDeviceOHLSOn()
        {

            try
            {
                Ldc.WriteCoil(PortoHLSAdd, BitoHLSAdd, 1);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void LaneDeviceOHLSOff()
        {

            try
            {
                Ldc.WriteCoil(PortoHLSAdd, BitoHLSAdd, 0);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int LaneDeviceOHLSStatus()
        {
            try
            {
                return Ldc.ReadCoil(PortStatusoHLSAdd, BitStatusoHLSAdd);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
