/*
 * Reads one WIM axle sensor input coil on the shared lane driver. The constructor stores the
 * driver and a port/bit pair, and GetStatus returns ReadCoil for that pair, rethrowing errors,
 * including a null driver.
 */
using System;
using ESCPOSControllDriver;
namespace LaneDeviceIOCardController
{
    public class DeviceWIMAxleSensor
    {
        private int PortAxleSensorAdd;
        private int BitAxleSensorAdd;
        LaneDeviceController lDc;
        public DeviceWIMAxleSensor(LaneDeviceController LDC,int AxleSensorPortAdd, int AxleSensorBitAdd)
        {
            lDc = LDC;
            PortAxleSensorAdd = AxleSensorPortAdd;
            BitAxleSensorAdd = AxleSensorBitAdd;
        }
        public int GetStatus()
        {
            try
            {
                return lDc.ReadCoil(PortAxleSensorAdd, BitAxleSensorAdd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
