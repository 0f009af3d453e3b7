/*
 * Drives a violation alarm output coil and reads a status coil through the shared lane driver.
 * LaneViolationAlarmOn and LaneViolationAlarmOff write 1 and 0 to the output pair, and
 * LaneViolationAlarmStatus reads the status pair. Every error, including a null driver, is
 * rethrown to the caller.
 */
using System;
using ESCPOSControllDriver;
namespace LaneDeviceIOCardController
{
    class DeviceViolationAlert
    {
        private int AlertPortViolationAdd;
        private int AlertBitViolationAdd;
        private int AlertPortStatusAdd;
        private int AlertBitStatusViolationAdd;

        private LaneDeviceController lDc;

        /// <summary>
        /// Argument order is output port, output bit, status port, status bit; the values are
        /// stored as given, with no range check.
        /// </summary>
        public DeviceViolationAlert(LaneDeviceController LDC,int AlertViolationPortAddress, int AlertViolationBitAddress, int AlertStatusPortViolationAddress, int AlertStatusBitViolationAddress)
        {
            lDc = LDC;
            AlertPortViolationAdd = AlertViolationPortAddress;
            AlertBitViolationAdd = AlertViolationBitAddress;
            AlertPortStatusAdd = AlertStatusPortViolationAddress;
            AlertBitStatusViolationAdd = AlertStatusBitViolationAddress;
        }
        public void LaneViolationAlarmOn()
        {
            try
            {
                lDc.WriteCoil(AlertPortViolationAdd, AlertBitViolationAdd, 1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void LaneViolationAlarmOff()
        {
            try
            {
                lDc.WriteCoil(AlertPortViolationAdd, AlertBitViolationAdd, 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads the status pair, not the output pair, so the result reflects whatever the card
        /// reports on that coil.
        /// </summary>
        public int LaneViolationAlarmStatus()
        {
            try
            {
                return lDc.ReadCoil(AlertPortStatusAdd, AlertBitStatusViolationAdd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
