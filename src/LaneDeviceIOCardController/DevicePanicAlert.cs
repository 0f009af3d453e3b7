/*
 * Reports the lane's panic alarm as one bit read through the given LaneDeviceController. The
 * constructor stores two port and bit pairs, but LanePanicAlarmStatus reads the alert pair rather
 * than the status pair, and it rethrows any controller exception.
 */
using System;

namespace LaneDeviceIOCardController
{
    class DevicePanicAlert
    {
        private int PanicPortAlertAdd;
        private int PanicBitAlertAdd;
        private int PanicStatusPortAlertAdd;
        private int PanicBitStatusAlertAdd;
        LaneDeviceController lDc;

        public DevicePanicAlert(LaneDeviceController LDC, int PanicPortAlertAddress, int PanicBitAlertAddress, int PanicStatusPortAlertAddress, int PanicBitStatusAlertAddress)
        {


            lDc = LDC;

            PanicPortAlertAdd = PanicPortAlertAddress;
            PanicBitAlertAdd = PanicBitAlertAddress;
            PanicStatusPortAlertAdd = PanicStatusPortAlertAddress;
            PanicBitStatusAlertAdd = PanicBitStatusAlertAddress;
        }

        public int LanePanicAlarmStatus()
        {
            try
            {
                return lDc.ReadCoil(PanicPortAlertAdd, PanicBitAlertAdd);
            }
            catch (Exception e)
            {
                throw e;
            }
        }



    }
}
