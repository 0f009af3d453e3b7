/*
 * Drives the traffic signal output coil and reads its status coil through the shared lane driver.
 * TrafficSignalOn and TrafficSignalOff write 1 and 0 to the output pair. GetTrafficSignalStatus
 * reads the separate status pair, which may be the same coil depending on the addresses the caller
 * passes. Every error, including a null driver, is rethrown.
 */
using System;
using ESCPOSControllDriver;
namespace LaneDeviceIOCardController
{
    class DeviceTrafficSignalLight
    {
        int PortTrafficSignalLightAdd;
        int BitTrafficSignalLightAdd;
        int StatusPortTrafficSignalLightAdd;
        int StatusBitTrafficSignalLightAdd;
        LaneDeviceController Ldc;
        /// <summary>
        /// Argument order is output port, output bit, status port, status bit.
        /// </summary>
        public DeviceTrafficSignalLight(LaneDeviceController LDC, int PortTrafficSignalAdd, int BitTrafficSignalAdd, int StatusPortTrafficSignalAdd, int StatusBitTrafficSignalAdd)
        {
            Ldc = LDC;
            PortTrafficSignalLightAdd = PortTrafficSignalAdd;
            BitTrafficSignalLightAdd = BitTrafficSignalAdd;
            StatusPortTrafficSignalLightAdd = StatusPortTrafficSignalAdd;
            StatusBitTrafficSignalLightAdd = StatusBitTrafficSignalAdd;
        }
        public void TrafficSignalOn()
        {
            try
            {
                Ldc.WriteCoil(PortTrafficSignalLightAdd, BitTrafficSignalLightAdd, 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public void TrafficSignalOff()
        {
            try
            {
                Ldc.WriteCoil(PortTrafficSignalLightAdd, BitTrafficSignalLightAdd, 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// With the addresses DeviceServiceController uses for HeadControllType 1, this reads port
        /// 4 bit 1, the same coil the writes set.
        /// </summary>
        public int GetTrafficSignalStatus()
        {
            try
            {
                return Ldc.ReadCoil(StatusPortTrafficSignalLightAdd, StatusBitTrafficSignalLightAdd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
