/*
 * Switches the OHLS output on and off and reads its state, using addresses given to the
 * constructor: one port and bit pair for the output and a second pair for the status input. On and
 * Off write 1 and 0 through the controller's WriteCoil, which on the Advantech48 controller keeps
 * the other bits of that port.
 */
using System;

namespace LaneDeviceIOCardController
{
    class DeviceOHLS
    {

        private int PortOHLSAddress;
        private int BitOHLSAddress;
        private int PortStatusOHLSAddress;
        private int BitStatusOHLSAddress;
        LaneDeviceController Ldc;


        public DeviceOHLS(LaneDeviceController LDC, int PortOHLSAdd, int BitOHLSAdd, int StatusPortOHLSAdd, int StatusBitOHLSAdd)
        {
            Ldc = LDC;
            PortOHLSAddress = PortOHLSAdd;
            BitOHLSAddress = BitOHLSAdd;
            PortStatusOHLSAddress = StatusPortOHLSAdd;
            BitStatusOHLSAddress = StatusBitOHLSAdd;
        }

        public void LaneDeviceOHLSOn()
        {

            try
            {
                Ldc.WriteCoil(PortOHLSAddress, BitOHLSAddress, 1);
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
                Ldc.WriteCoil(PortOHLSAddress, BitOHLSAddress, 0);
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
                // The status comes from its own input, so it can differ from the last value
                // written to the output.
                return Ldc.ReadCoil(PortStatusOHLSAddress, BitStatusOHLSAddress);

            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
