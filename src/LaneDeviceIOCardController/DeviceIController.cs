/*
 * Contract for a lane I/O card. Each output (gate, traffic signal, OHLS, violation alarm, reverse
 * lane) has on/off calls plus an int status query. Inputs (loops, door, IR barrier, panic alarm)
 * have status queries only. A bool call tests the link. The int codes are left to each
 * implementation.
 */
namespace LaneDeviceIOCardController
{
    public interface DeviceIController
    {
        void LaneDeviceGateUp();
        void LaneDeviceGateDown();
        int LaneDeviceGateStatus();
        void LaneDeviceTrafficSignalOn();
        void LaneDeviceTrafficSignalOff();
        int LaneDeviceTrafficSignalLightStatus();
        void LaneDeviceOHLSOn();
        void LaneDeviceOHLSOff();
        int LaneDeviceOHLSStatus();
        int GetPresenceLoopStatus();
        int LaneDeviceTLCDoorStatus();
        int LaneDeviceIRBarrierSaftyStatus();
        bool LaneDeviceConnectionTest();
        void LaneViolationAlarmOn();
        void LaneViolationAlarmOff();
        int LaneViolationAlarmStatus();
        int LanePanicAlarmStatus();
        void LaneReverseeOn();
        void LaneReverseOff();
        int LaneReversLaneStatus();
        int LaneDeviceAVCExitLoopStatus();
        void UnInitialize();
    }
}
