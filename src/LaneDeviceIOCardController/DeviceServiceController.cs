/*
 * Builds one I/O card driver and a set of small device wrappers over it, then exposes lane
 * operations such as gate, traffic signal, overhead lamp, alarms, lane reverse and sensor reads as
 * flat methods. The constructor runs Initialization, which assigns the port and bit addresses,
 * reads the card hardware ID from Device.txt, creates the driver for HeadControllType 1 and hands
 * that same driver reference to every wrapper. Each public method delegates to one wrapper inside
 * a try block. Hardware errors and a null driver therefore become a default return value or a
 * silent no-op: 0 for most reads, and 1 for AVC power and the GetWimAS/VS/Loop reads. The H, DW
 * and WIM status methods also track 0/1 transitions in static fields, and CommonClass writes the H
 * and DW transitions to a daily log file.
 */
using ESCPOSControllDriver;
using System;
using System.Text.RegularExpressions;
using System.IO;
using System.Reflection;
namespace LaneDeviceIOCardController
{
    /// <summary>
    /// Holds one driver reference that every wrapper receives in Initialization. Each wrapper keeps
    /// its own copy of that reference, so assigning a new value to lDc afterwards does not reach
    /// the wrappers.
    /// </summary>
    public class DeviceServiceController : DeviceIController
    {
        /// <summary>
        /// Driver for the I/O card. It is null when HeadControllType has no case in Initialization,
        /// or when creating or starting the driver threw. LaneDeviceConnectionTest reports exactly
        /// this null check.
        /// </summary>
        LaneDeviceController lDc;

        #region Declare Rest Port / Bits Address
        /// <summary>
        /// Port and bit numbers on the card for each signal. A Port/Bit pair selects one coil, and
        /// the Status pairs name the coil read back for an output. They are set in Initialization
        /// and copied by value into the wrappers there, so changing them later has no effect on the
        /// wrappers.
        /// </summary>
        int PortGateAdd;
        int BitGateAdd;
        int StatusGatePortAdd;
        int StatusGateBitAdd;
        int TrafficSignalPortAdd;
        int TrafficSignalBitAdd;
        int TrafficSignalStatusPortAdd;
        int TrafficSignalStatusBitAdd;
        int PortOHLSAdd;
        int BitOHLSAdd;
        int PortStatusOHLSAdd;
        int BitStatusOHLSAdd;
        int DoorTLCPortAdd;
        int DoorTLCAdd;
        int PortLoopAdd;
        int BitLoopAdd;
        int PortIRBarrierSaftyAdd;
        int BitIRBarrierSaftyAdd;
        int PortExitLoopAdd;
        int BitExitLoopAdd;
        int PortViolationAlertAdd;
        int StatusPortViolationAlertAdd;
        int StatusBitViolationAlertAdd;
        int PortPanicAdd;
        int StatusPortPanicAlertAdd;
        int StatusBitPanicAlertAdd;
        int PortLaneReverseAdd;
        int BitLaneReverseAdd;
        int PortStatusLaneReverseAdd;
        int BitStatusLaneReverseAdd;
        int PortAVCExitloopAdd;
        int BitAVCExitloopAdd;
        int PortMBCAdd;
        int BitMBCAdd;
        int PowerPortAVCAdd;
        int PowerBitAVCAdd;
        int PortWIMAS1Add;
        int BitWIMAS1Add;
        int PortWIMAS2Add;
        int BitWIMAS2Add;
        int PortWIMVS1Add;
        int BitWIMVS1Add;
        int PortWIMVS2Add;
        int BitWIMVS2Add;
        int PortWIMVS3Add;
        int BitWIMVS3Add;
        int PortWIMLoopAdd;
        int WIMLoopBitAddress;
        #endregion

        /// <summary>
        /// Each wrapper is built once in Initialization from lDc and its address fields, and the
        /// public methods below call into them.
        /// </summary>
        DeviceGate Devicegate;
        DeviceTrafficSignalLight Devicetls;
        DeviceOHLS Deviceohls;
        DeviceLoop Deviceloop;
        DeviceIRBarrierSafety DeviceIRBarrierSafty;
        DeviceEntryLoop DeviceEntryloop;
        DeviceTLCDoor DevicetlcDoor;
        DeviceViolationAlert ViolationAlert;
        DevicePanicAlert panicAlarm;
        LaneReversibleStatus DevicereverseLane;
        DevcieAVCExitLoop AVCexitloop;
        DeviceMBCController mbc;
        DevcieAVCPower AVCPower;
        DeviceWIMAxleSensor WIMAxleSensor1;
        DeviceWIMAxleSensor WIMAxleSensor2;
        DeviceWIMVehicleSeperator WIMVehicleSeperator1;
        DeviceWIMVehicleSeperator WIMVehicleSeperator2;
        DeviceWIMVehicleSeperator WIMVehicleSeperator3;
        DeviceWIMLoop WIMLoop;
        /// <summary>
        /// Initialization sets this to 1 before reading it, so the value 1 decides every
        /// HeadControllType branch and the driver switch there.
        /// </summary>
        public int HeadControllType { get; set; }
        /// <summary>
        /// Hardware ID passed to the driver's SetDeviceID during Initialization, taken from
        /// Device.txt.
        /// </summary>
        public int IOCardHardwareID { get; set; }
        public int HCUGate { get; set; }
        /// <summary>
        /// Driver failures are caught inside Initialization. Anything else that escapes it, such as
        /// a failure while WriteLog appends its file from one of those catch blocks, is rethrown to
        /// whoever constructs this object.
        /// </summary>
        public DeviceServiceController()
        {
            try
            {
                Initialization();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Initialization()
        {
            // Because this is fixed at 1, every later HeadControllType test takes the type 1
            // branch, and the switch below creates the driver in case 1.
            HeadControllType = 1;
            PortGateAdd = 5;
            BitGateAdd = 2;
            // Both layouts drive the gate on port 5 bit 2 and differ only in the read-back coil.
            // Type 2 reads gate status at port 3 bit 2, type 1 at port 4 bit 2.
            if (HeadControllType.Equals(2))
            {
                StatusGatePortAdd = 3;
                StatusGateBitAdd = 2;
            }
            else if (HeadControllType.Equals(1))
            {
                StatusGatePortAdd = 4;
                StatusGateBitAdd = 2;
            }

            // The traffic signal is driven on port 4 bit 1. For type 1 the status coil is the same
            // port and bit, so GetTrafficSignalStatus reads back the very coil that
            // TrafficSignalOn/Off write.
            TrafficSignalPortAdd = 4;
            TrafficSignalBitAdd = 1;
            if (HeadControllType.Equals(2))
            {
                TrafficSignalStatusPortAdd = 3;
                TrafficSignalStatusBitAdd = 1;
            }
            else if (HeadControllType.Equals(1))
            {
                TrafficSignalStatusPortAdd = 4;
                TrafficSignalStatusBitAdd = 1;
            }

            // Same pattern for the overhead lamp: the output is port 4 bit 0, and for type 1 the
            // status read is also port 4 bit 0.
            PortOHLSAdd = 4;
            BitOHLSAdd = 0;
            if (HeadControllType.Equals(2))
            {
                PortStatusOHLSAdd = 3;
                BitStatusOHLSAdd = 0;
            }
            else if (HeadControllType.Equals(1))
            {
                PortStatusOHLSAdd = 4;
                BitStatusOHLSAdd = 0;
            }
            // Input addresses used by both layouts: presence loop port 2 bit 0, IR barrier port 2
            // bit 4, exit loop port 2 bit 1, TLC door port 2 bit 7.
            PortLoopAdd = 2;
            BitLoopAdd = 0;
            PortIRBarrierSaftyAdd = 2;
            BitIRBarrierSaftyAdd = 4;
            PortExitLoopAdd = 2;
            BitExitLoopAdd = 1;
            DoorTLCPortAdd = 2;
            DoorTLCAdd = 7;
            // The violation alert output and status share port 4, with status bit 3. The panic
            // alert uses port 2 with status bit 6. Lane reverse drives port 4 bit 4 and reads
            // status from port 2 bit 5, a different coil from its output.
            PortViolationAlertAdd = 4;
            StatusPortViolationAlertAdd = 4;
            StatusBitViolationAlertAdd = 3;
            PortPanicAdd = 2;
            StatusPortPanicAlertAdd = 2;
            StatusBitPanicAlertAdd = 6;
            PortAVCExitloopAdd = 2;
            BitAVCExitloopAdd = 7;
            PortLaneReverseAdd = 4;
            BitLaneReverseAdd = 4;
            PortStatusLaneReverseAdd = 2;
            BitStatusLaneReverseAdd = 5;
            BitMBCAdd = 5;
            PowerBitAVCAdd = 6;
            // myDevice stays 0 when Device.txt is missing, unreadable or not an integer; the error
            // is appended to the log and initialization continues with hardware ID 0. The relative
            // file name is resolved against the process's current directory. Convert.ToInt32
            // accepts surrounding whitespace, so a file holding "3" followed by a newline yields
            // 3.
            int myDevice = 0;
            try
            {
                myDevice = Convert.ToInt32(File.ReadAllText("Device.txt"));
            }
            catch (Exception ex)
            {
                WriteLog("error: " + ex.Message);
            }
            // The WIM addresses are the same for both layouts: axle sensors on port 5 bits 1 and
            // 2, separators on port 5 bits 3, 4 and 6, and the WIM loop on port 2 bit 2.
            if (HeadControllType.Equals(2))
            {
                PortWIMAS1Add = 5;
                BitWIMAS1Add = 1;
                PortWIMAS2Add = 5;
                BitWIMAS2Add = 2;
                PortWIMVS1Add = 5;
                BitWIMVS1Add = 3;
                PortWIMVS2Add = 5;
                BitWIMVS2Add = 4;
                PortWIMVS3Add = 5;
                BitWIMVS3Add = 6;
                PortWIMLoopAdd = 2;
                WIMLoopBitAddress = 2;
            }
            else if (HeadControllType.Equals(1))
            {
                PortWIMAS1Add = 5;
                BitWIMAS1Add = 1;
                PortWIMAS2Add = 5;
                BitWIMAS2Add = 2;
                PortWIMVS1Add = 5;
                BitWIMVS1Add = 3;
                PortWIMVS2Add = 5;
                BitWIMVS2Add = 4;
                PortWIMVS3Add = 5;
                BitWIMVS3Add = 6;
                PortWIMLoopAdd = 2;
                WIMLoopBitAddress = 2;
            }
            // Only case 1 creates a driver. Any other HeadControllType value leaves lDc null,
            // every wrapper call then fails, and the public methods fall back to their defaults.
            switch (this.HeadControllType)
            {
                case 1: //GIO 48
                    try
                    {
                        // SetDeviceID runs before StartInitialize, so the ID read from Device.txt
                        // is already set when the card is started.
                        this.IOCardHardwareID = myDevice;
                        this.lDc = new ESCPOSControllDriver.Advantech48.Advantech48();
                        this.lDc.SetDeviceID(this.IOCardHardwareID);// HardWareID
                        this.lDc.StartInitialize();
                    }
                    catch (Exception ex)
                    {
                        // If creating, identifying or starting the card throws, lDc is cleared
                        // even when the driver object was already created, so
                        // LaneDeviceConnectionTest returns false.
                        WriteLog("error: " + ex.Message);
                        lDc = null;
                    }
                    break;
            }
            // Every wrapper is built even when lDc is null. For the wrappers shown here, a null
            // lDc makes each ReadCoil or WriteCoil call throw NullReferenceException, and the
            // public methods below catch it.
            Devicegate = new DeviceGate(lDc, PortGateAdd, BitGateAdd, StatusGatePortAdd, StatusGateBitAdd);
            Devicetls = new DeviceTrafficSignalLight(lDc, TrafficSignalPortAdd, TrafficSignalBitAdd, TrafficSignalStatusPortAdd, TrafficSignalStatusBitAdd);
            Deviceohls = new DeviceOHLS(lDc, PortOHLSAdd, BitOHLSAdd, PortStatusOHLSAdd, BitStatusOHLSAdd);
            Deviceloop = new DeviceLoop(lDc, PortLoopAdd, BitLoopAdd);
            DeviceIRBarrierSafty = new DeviceIRBarrierSafety(lDc, PortIRBarrierSaftyAdd, BitIRBarrierSaftyAdd);
            // The entry-loop wrapper is built from the exit-loop address pair, port 2 bit 1.
            DeviceEntryloop = new DeviceEntryLoop(lDc, PortExitLoopAdd, BitExitLoopAdd);
            AVCexitloop = new DevcieAVCExitLoop(lDc, PortAVCExitloopAdd, BitAVCExitloopAdd);
            mbc = new DeviceMBCController(lDc, PortMBCAdd, BitMBCAdd);
            DevicetlcDoor = new DeviceTLCDoor(lDc, DoorTLCPortAdd, DoorTLCAdd);
            DevicereverseLane = new LaneReversibleStatus(lDc, PortLaneReverseAdd, BitLaneReverseAdd, PortStatusLaneReverseAdd, BitStatusLaneReverseAdd);
            ViolationAlert = new DeviceViolationAlert(lDc, PortViolationAlertAdd, StatusBitViolationAlertAdd, StatusPortViolationAlertAdd, StatusBitViolationAlertAdd);
            panicAlarm = new DevicePanicAlert(lDc, PortPanicAdd, StatusBitPanicAlertAdd, StatusPortPanicAlertAdd, StatusBitPanicAlertAdd);
            AVCPower = new DevcieAVCPower(lDc, PowerPortAVCAdd, PowerBitAVCAdd);
            WIMVehicleSeperator1 = new DeviceWIMVehicleSeperator(lDc, PortWIMVS1Add, BitWIMVS1Add);
            WIMVehicleSeperator2 = new DeviceWIMVehicleSeperator(lDc, PortWIMVS2Add, BitWIMVS2Add);
            WIMVehicleSeperator3 = new DeviceWIMVehicleSeperator(lDc, PortWIMVS3Add, BitWIMVS3Add);
            WIMAxleSensor1 = new DeviceWIMAxleSensor(lDc, PortWIMAS1Add, BitWIMAS1Add);
            WIMAxleSensor2 = new DeviceWIMAxleSensor(lDc, PortWIMAS2Add, BitWIMAS2Add);
            WIMLoop = new DeviceWIMLoop(lDc, PortWIMLoopAdd, WIMLoopBitAddress);

        }
        /// <summary>
        /// Takes the directory of the running assembly's CodeBase, keeps the drive-rooted part
        /// matched by the pattern, and joins fileName onto it. The lookbehind stops a match
        /// starting at the "e:" of a "file:" prefix, so the match begins at the real drive letter;
        /// the lookahead sets where the match ends.
        /// </summary>
        public static string ToApplicationPath(string fileName)
        {
            var exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
            Regex appPathMatcher = new Regex(@"(?<!fil)[A-Za-z]:\\+[\S\s]*?(?=\\+gfdgfdgfdgfd)");
            var appRoot = appPathMatcher.Match(exePath).Value;
            return Path.Combine(appRoot, fileName);
        }
        /// <summary>
        /// Appends one line to test.txt at the path from ToApplicationPath, and File.AppendText
        /// creates the file if needed. Exceptions are not caught here, so a failure while logging
        /// inside Initialization's catch blocks propagates out of the constructor.
        /// </summary>
        public static void WriteLog(string message)
        {
            using (StreamWriter writer = File.AppendText(ToApplicationPath("test.txt")))
            {
                writer.WriteLine(message);

            }
        }

        #region IIOcardDriver Implemention
        /// <summary>
        /// Set IO Card Device Hardware id
        /// </summary>
        /// <param name="iDeviceID">Device HardWare ID</param>
        public void SetIOCardDeviceID(int iDeviceID)
        {
            //Set IO Card Device Hardware ID
            try
            {
                // Only the property changes here; the driver's SetDeviceID is called solely in
                // Initialization.
                IOCardHardwareID = iDeviceID;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Any failure, including a null driver, is swallowed, so the caller gets no sign that the
        /// gate did not move; LaneDeviceGateStatus is the way to confirm.
        /// </summary>
        public void LaneDeviceGateUp()
        {
            try
            {
                Devicegate.DeviceGateUp();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// As with LaneDeviceGateUp, failures are swallowed silently.
        /// </summary>
        public void LaneDeviceGateDown()
        {
            try
            {
                Devicegate.DeviceGateDown();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Returns 0 on any failure, which cannot be told apart from a real 0 reading.
        /// </summary>
        public int LaneDeviceGateStatus()
        {
            try
            {
                return Devicegate.DeviceGetStatus();

            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// With the type 1 addresses this reads port 4 bit 1, the same coil the traffic signal
        /// writes set; returns 0 on failure.
        /// </summary>
        public int LaneDeviceTrafficSignalLightStatus()
        {

            try
            {
                return Devicetls.GetTrafficSignalStatus();

            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Writes 1 to the traffic signal output; errors are swallowed.
        /// </summary>
        public void LaneDeviceTrafficSignalOn()
        {
            try
            {
                Devicetls.TrafficSignalOn();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes 0 to the traffic signal output; errors are swallowed.
        /// </summary>
        public void LaneDeviceTrafficSignalOff()
        {
            try
            {
                Devicetls.TrafficSignalOff();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Switches the overhead lamp on through its wrapper; errors are swallowed.
        /// </summary>
        public void LaneDeviceOHLSOn()
        {
            try
            {
                Deviceohls.LaneDeviceOHLSOn();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Switches the overhead lamp off through its wrapper; errors are swallowed.
        /// </summary>
        public void LaneDeviceOHLSOff()
        {
            try
            {
                Deviceohls.LaneDeviceOHLSOff();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// With the type 1 addresses the status coil equals the output coil, port 4 bit 0; returns
        /// 0 on failure.
        /// </summary>
        public int LaneDeviceOHLSStatus()
        {
            try
            {
                return Deviceohls.LaneDeviceOHLSStatus();

            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Reads the IR barrier input at port 2 bit 4; returns 0 on failure.
        /// </summary>
        public int LaneDeviceIRBarrierSaftyStatus()
        {
            try
            {
                return DeviceIRBarrierSafty.GetStatus();
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Reads the wrapper built on port 2 bit 1; returns 0 on failure.
        /// </summary>
        public int LaneDeviceEntryLoopStatus()
        {
            try
            {
                return DeviceEntryloop.GetEntryLoop();

            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// The axle, door switch, AVC door, exist-loop and presence reads all go through the single
        /// DeviceLoop instance built with port 2 bit 0, and each returns 0 if the call throws.
        /// </summary>
        public int GetAxleSensor1Status()
        {
            try
            {
                return Deviceloop.GetAxleSensor1Status();

            }
            catch
            {
                return 0;
            }
        }
        public int GetAxleSensor2Status()
        {
            try
            {
                return Deviceloop.GetAxleSensor2Status();

            }
            catch
            {
                return 0;
            }
        }
        public int GetDoorSwitch()
        {
            try
            {
                return Deviceloop.GetDoorSwitch();

            }
            catch
            {
                return 0;
            }
        }
       
        public int GetAVCDoor()
        {
            try
            {
                return Deviceloop.GetAVCDoor();

            }
            catch (Exception)
            {

                return 0;
            }
        }

        public int GetExistLoop()
        {
            try
            {
                return Deviceloop.GetExistLoop();

            }
            catch (Exception)
            {

                return 0;
            }
        }

        /// <summary>
        /// Presence loop status comes from the same DeviceLoop wrapper's GetStatus; returns 0 on
        /// failure.
        /// </summary>
        public int GetPresenceLoopStatus()
        {
            try
            {
                return Deviceloop.GetStatus();

            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Drives the lane reverse output, port 4 bit 4; errors are swallowed.
        /// </summary>
        public void LaneReverseeOn()
        {
            try
            {
                DevicereverseLane.ReversLaneOn();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears the lane reverse output; errors are swallowed.
        /// </summary>
        public void LaneReverseOff()
        {
            try
            {
                DevicereverseLane.ReversLaneOff();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Status comes from port 2 bit 5, not from the output coil, so it can differ from what was
        /// last written; returns 0 on failure.
        /// </summary>
        public int LaneReversLaneStatus()
        {
            try
            {
                return DevicereverseLane.ReversLaneStatus();
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads port 2 bit 7 through the AVC exit-loop wrapper; returns 0 on failure.
        /// </summary>
        public int LaneDeviceAVCExitLoopStatus()
        {
            try
            {
                return AVCexitloop.GetDeviceAVCExitLoop();

            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns 0 when the MBC read throws.
        /// </summary>
        public int GetMBCStatus()
        {
            try
            {
                return mbc.GetMBCStatus();

            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads port 2 bit 7 through DeviceTLCDoor.GetStatus; returns 0 on failure.
        /// </summary>
        public int LaneDeviceTLCDoorStatus()
        {
            try
            {
                return DevicetlcDoor.GetStatus();

            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Sets the violation alarm output through its wrapper; errors are swallowed.
        /// </summary>
        public void LaneViolationAlarmOn()
        {
            try
            {
                ViolationAlert.LaneViolationAlarmOn();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears the violation alarm output; errors are swallowed.
        /// </summary>
        public void LaneViolationAlarmOff()
        {
            try
            {
                ViolationAlert.LaneViolationAlarmOff();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// GetViolationAlarmStatus and LaneViolationAlarmStatus read the same coil through the same
        /// call and return the same value, 0 on failure.
        /// </summary>
        public int GetViolationAlarmStatus()
        {
            try
            {
                return ViolationAlert.LaneViolationAlarmStatus();
            }
            catch
            {
                return 0;
            }
        }
        public int LaneViolationAlarmStatus()
        {
            try
            {
                return ViolationAlert.LaneViolationAlarmStatus();

            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Unlike most reads, a failure returns 1 here, so with no driver the AVC power reads as 1
        /// rather than 0.
        /// </summary>
        public int GetAVCPowerStatus()
        {
            try
            {
                return AVCPower.GetAVCPowerStatus();
            }
            catch
            {
                return 1;

            }
        }

        /// <summary>
        /// Returns 0 when the panic alarm read throws.
        /// </summary>
        public int LanePanicAlarmStatus()
        {
            try
            {
                return panicAlarm.LanePanicAlarmStatus();

            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// The wrapper-based WIM reads return 1 on failure, the opposite default from the
        /// Deviceloop-based GetWim...Status methods, which return 0.
        /// </summary>
        public int GetWimAS1()
        {
            try
            {
                return WIMAxleSensor1.GetStatus();

            }
            catch
            {
                return 1;
            }
        }
        /// <summary>
        /// Second axle sensor, port 5 bit 2; returns 1 on failure.
        /// </summary>
        public int GetWimAS2()
        {
            try
            {
                return WIMAxleSensor2.GetStatus();

            }
            catch
            {
                return 1;
            }
        }
        /// <summary>
        /// Separator reads use port 5 bits 3, 4 and 6 for separators 1, 2 and 3; each returns 1 on
        /// failure.
        /// </summary>
        public int GetWimVS1()
        {
            try
            {
                return WIMVehicleSeperator1.GetStatus();

            }
            catch
            {
                return 1;
            }
        }
        public int GetWimVS2()
        {
            try
            {
                return WIMVehicleSeperator2.GetStatus();

            }
            catch
            {
                return 1;
            }
        }
        public int GetWimVS3()
        {
            try
            {
                return WIMVehicleSeperator3.GetStatus();

            }
            catch
            {
                return 1;
            }
        }
        /// <summary>
        /// WIM loop at port 2 bit 2; returns 1 on failure.
        /// </summary>
        public int GetWimLoop()
        {
            try
            {
                return WIMLoop.GetStatus();

            }
            catch
            {
                return 1;
            }
        }
        /// <summary>
        /// Appends a timestamped line to a per-day log file under a fixed folder, creating the
        /// folder first. Every exception, including from directory creation, is swallowed, so a
        /// logging failure never reaches the caller.
        /// </summary>
        public static void DeviBLStatusLog(string str)
        {
            try
            {
                var ProgramFilePath = "C:/TollExpert/LightStatusBarrier/";
                string logStr = ProgramFilePath + "DeviBLStatusLog_" + DateTime.Now.ToString("yyyy-dd-MM") + ".log";
                if (!Directory.Exists(ProgramFilePath))
                {
                    Directory.CreateDirectory(ProgramFilePath);
                }
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(logStr, true))
                {
                    try
                    {
                        DateTime dateTime = DateTime.Now;
                        // Time parts are not zero-padded, so a time of 09:05:07.042 is written
                        // after the date as 9:5:7:42.
                        file.WriteLine(dateTime.Year + "/" + dateTime.Month + "/" + dateTime.Day + " " + dateTime.Hour + ":" + dateTime.Minute + ":" + dateTime.Second + ":" + dateTime.Millisecond + " - " + str);
                    }
                    catch
                    {

                    }
                    finally
                    {
                        file.Close();
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// Returns true whenever a driver object survived Initialization. It does no I/O, so it
        /// cannot detect a card that stops responding later.
        /// </summary>
        public bool LaneDeviceConnectionTest()
        {
            if (lDc != null)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Stops the driver if one exists. lDc is left set, so LaneDeviceConnectionTest still
        /// returns true afterwards.
        /// </summary>
        public void UnInitialize()
        {
            if (lDc != null)
                lDc.NotInitialize();
        }

        /// <summary>
        /// Per-signal edge state: each last field holds the previous reading and each Count field
        /// the number of 0-to-1 transitions seen. They are static, so all instances in the process
        /// share them. They start at 0, so an initial 0 reading logs nothing.
        /// </summary>
        static int lastEntryLoopStatus = 0;
        static int EntryLoopStatusCount = 0;
        static int lastAxle1Status = 0;
        static int Axle1StatusCount = 0;
        static int lastAxle2Status = 0;
        static int Axle2StatusCount = 0;
        static int lastDoorSwitchStatus = 0;
        static int DoorSwitchStatusCount = 0;
        static int lastAVCDoorStatus = 0;
        static int AVCDoorStatusCount = 0;
        static int lastExistLoopStatus = 0;
        static int ExistLoopStatusCount = 0;
        static int lastPanicAlarmStatus = 0;
        static int PanicAlarmStatusCount = 0;
        static int lastH1Status = 0;
        static int H1StatusCount = 0;
        static int lastH2Status = 0;
        static int H2StatusCount = 0;
        static int lastH3Status = 0;
        static int H3StatusCount = 0;
        static int lastH4Status = 0;
        static int H4StatusCount = 0;
        static int lastDW1Status = 0;
        static int DW1StatusCount = 0;
        static int lastDW2Status = 0;
        static int DW2StatusCount = 0;
        static int lastWimLoopStatus = 0;
        static int WimLoopStatusCount = 0;
        static int lastWimAXL1Status = 0;
        static int WimAXL1StatusCount = 0;
        static int lastWimAXL2Status = 0;
        static int WimAXL2StatusCount = 0;
        static int lastHSeprator1Status = 0;
        static int WimHSeprator1StatusCount = 0;
        static int lastHSeprator2Status = 0;
        static int WimHSeprator2StatusCount = 0;
        static int lastHSeprator3Status = 0;
        static int WimHSeprator3StatusCount = 0;
        static int lastHSeprator4Status = 0;
        static int WimHSeprator4StatusCount = 0;
        static int lastHSeprator5Status = 0;
        static int WimHSeprator5StatusCount = 0;
        static int lastHSeprator6Status = 0;
        static int WimHSeprator6StatusCount = 0;

        /// <summary>
        /// Returns the raw reading but logs only changes. A 1 after a 0 bumps H1StatusCount and
        /// logs Active with the count, a 0 after a 1 logs Deactive with count 0, and a repeated
        /// reading logs nothing. Example: readings 0,1,1,0,1 give nothing, Active count 1, nothing,
        /// Deactive, Active count 2. Values other than 0 or 1 are returned without touching the
        /// state. A throw returns 0 and leaves lastH1Status unchanged.
        /// </summary>
        public int GetH1Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetH1Status();
                if (devicestatus.Equals(1))
                {
                    if (lastH1Status != devicestatus)
                    {
                        lastH1Status = devicestatus;
                        H1StatusCount += 1;
                        CommonClass.WriteLogInFile("H1", 1, H1StatusCount);
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastH1Status != devicestatus)
                    {
                        lastH1Status = devicestatus;
                        CommonClass.WriteLogInFile("H1", 0, 0);
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Same edge tracking and logging as GetH1Status, applied to the H2 reading with its own
        /// static pair.
        /// </summary>
        public int GetH2Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetH2Status();
                if (devicestatus.Equals(1))
                {
                    if (lastH2Status != devicestatus)
                    {
                        lastH2Status = devicestatus;
                        H2StatusCount += 1;
                        CommonClass.WriteLogInFile("H2", 1, H2StatusCount);
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastH2Status != devicestatus)
                    {
                        lastH2Status = devicestatus;
                        CommonClass.WriteLogInFile("H2", 0, 0);
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Same edge tracking and logging as GetH1Status, for H3.
        /// </summary>
        public int GetH3Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetH3Status();
                if (devicestatus.Equals(1))
                {
                    if (lastH3Status != devicestatus)
                    {
                        lastH3Status = devicestatus;
                        H3StatusCount += 1;
                        CommonClass.WriteLogInFile("H3", 1, H3StatusCount);
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastH3Status != devicestatus)
                    {
                        lastH3Status = devicestatus;
                        CommonClass.WriteLogInFile("H3", 0, 0);
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Same edge tracking and logging as GetH1Status, for H4.
        /// </summary>
        public int GetH4Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetH4Status();
                if (devicestatus.Equals(1))
                {
                    if (lastH4Status != devicestatus)
                    {
                        lastH4Status = devicestatus;
                        H4StatusCount += 1;
                        CommonClass.WriteLogInFile("H4", 1, H4StatusCount);
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastH4Status != devicestatus)
                    {
                        lastH4Status = devicestatus;
                        CommonClass.WriteLogInFile("H4", 0, 0);
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Same edge tracking as GetH1Status, logged under the label "DW D1".
        /// </summary>
        public int GetDWD1Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetDWD1Status();
                if (devicestatus.Equals(1))
                {
                    if (lastDW1Status != devicestatus)
                    {
                        lastDW1Status = devicestatus;
                        DW1StatusCount += 1;
                        CommonClass.WriteLogInFile("DW D1", 1, DW1StatusCount);
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastDW1Status != devicestatus)
                    {
                        lastDW1Status = devicestatus;
                        CommonClass.WriteLogInFile("DW D1", 0, 0);
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Same edge tracking as GetH1Status, logged under the label "DW D2".
        /// </summary>
        public int GetDWD2Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetDWD2Status();
                if (devicestatus.Equals(1))
                {
                    if (lastDW2Status != devicestatus)
                    {
                        lastDW2Status = devicestatus;
                        DW2StatusCount += 1;
                        CommonClass.WriteLogInFile("DW D2", 1, DW2StatusCount);
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastDW2Status != devicestatus)
                    {
                        lastDW2Status = devicestatus;
                        CommonClass.WriteLogInFile("DW D2", 0, 0);
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }

        /// <summary>
        /// Same edge tracking as GetH1Status but nothing is logged; only lastWimLoopStatus and
        /// WimLoopStatusCount change. Returns 0 on failure.
        /// </summary>
        public int GetWimLoopStatus()
        {
            try
            {
                int devicestatus = Deviceloop.GetWimLoopStatus();
                if (devicestatus.Equals(1))
                {
                    if (lastWimLoopStatus != devicestatus)
                    {
                        lastWimLoopStatus = devicestatus;
                        WimLoopStatusCount += 1;
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastWimLoopStatus != devicestatus)
                    {
                        lastWimLoopStatus = devicestatus;
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Counts 0-to-1 transitions of the first WIM axle reading from DeviceLoop without logging;
        /// returns 0 on failure.
        /// </summary>
        public int GetWimAXL1Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetWimAxl1Status();
                if (devicestatus.Equals(1))
                {
                    if (lastWimAXL1Status != devicestatus)
                    {
                        lastWimAXL1Status = devicestatus;
                        WimAXL1StatusCount += 1;
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastWimAXL1Status != devicestatus)
                    {
                        lastWimAXL1Status = devicestatus;
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Same transition counting for the second WIM axle reading.
        /// </summary>
        public int GetWimAXL2Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetWimAxl2Status();
                if (devicestatus.Equals(1))
                {
                    if (lastWimAXL2Status != devicestatus)
                    {
                        lastWimAXL2Status = devicestatus;
                        WimAXL2StatusCount += 1;
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastWimAXL2Status != devicestatus)
                    {
                        lastWimAXL2Status = devicestatus;
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Counts 0-to-1 transitions of separator 1 read through DeviceLoop, without logging;
        /// returns 0 on failure.
        /// </summary>
        public int GetWimHSeprator1Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetWimHSSP1Status();
                if (devicestatus.Equals(1))
                {
                    if (lastHSeprator1Status != devicestatus)
                    {
                        lastHSeprator1Status = devicestatus;
                        WimHSeprator1StatusCount += 1;
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastHSeprator1Status != devicestatus)
                    {
                        lastHSeprator1Status = devicestatus;
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Same transition counting for separator 2.
        /// </summary>
        public int GetWimHSeprator2Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetWimHSSP2Status();
                if (devicestatus.Equals(1))
                {
                    if (lastHSeprator2Status != devicestatus)
                    {
                        lastHSeprator2Status = devicestatus;
                        WimHSeprator2StatusCount += 1;
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastHSeprator2Status != devicestatus)
                    {
                        lastHSeprator2Status = devicestatus;
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Same transition counting for separator 3.
        /// </summary>
        public int GetWimHSeprator3Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetWimHSSP3Status();
                if (devicestatus.Equals(1))
                {
                    if (lastHSeprator3Status != devicestatus)
                    {
                        lastHSeprator3Status = devicestatus;
                        WimHSeprator3StatusCount += 1;
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastHSeprator3Status != devicestatus)
                    {
                        lastHSeprator3Status = devicestatus;
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Same transition counting for separator 4.
        /// </summary>
        public int GetWimHSeprator4Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetWimHSSP4Status();
                if (devicestatus.Equals(1))
                {
                    if (lastHSeprator4Status != devicestatus)
                    {
                        lastHSeprator4Status = devicestatus;
                        WimHSeprator4StatusCount += 1;
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastHSeprator4Status != devicestatus)
                    {
                        lastHSeprator4Status = devicestatus;
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Same transition counting for separator 5.
        /// </summary>
        public int GetWimHSeprator5Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetWimHSSP5Status();
                if (devicestatus.Equals(1))
                {
                    if (lastHSeprator5Status != devicestatus)
                    {
                        lastHSeprator5Status = devicestatus;
                        WimHSeprator5StatusCount += 1;
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastHSeprator5Status != devicestatus)
                    {
                        lastHSeprator5Status = devicestatus;
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }
        /// <summary>
        /// Same transition counting for separator 6.
        /// </summary>
        public int GetWimHSeprator6Status()
        {
            try
            {
                int devicestatus = Deviceloop.GetWimHSSP6Status();
                if (devicestatus.Equals(1))
                {
                    if (lastHSeprator6Status != devicestatus)
                    {
                        lastHSeprator6Status = devicestatus;
                        WimHSeprator6StatusCount += 1;
                    }
                }
                else if (devicestatus == 0)
                {
                    if (lastHSeprator6Status != devicestatus)
                    {
                        lastHSeprator6Status = devicestatus;
                    }
                }
                return devicestatus;
            }
            catch
            {
                return 0;

            }
        }




    }
    /// <summary>
    /// Static logging helpers. DriveName and WriteLog are read once from configuration when the
    /// class is first used, so later changes to the configuration are not seen.
    /// </summary>
    public class CommonClass
    {
        public static string DriveName = Utility.Assets.Configuration.DriveName;
        public static string WriteLog = Utility.Assets.Configuration.WriteLog;
        public static void WriteLogInFile(string serviceName, int serviceStatus)
        {

        }
        /// <summary>
        /// Writes only when the WriteLog setting is "1". The folder is on DriveName, or on drive D
        /// when DriveName is null, and the file name carries the current day, so each day gets a
        /// new file. Each call appends a dashed line, then a line such as "--&lt;time&gt;   |   H1
        /// |   Active   |   Active Count = 2", then another dashed line. The count part is left out
        /// when count is 0, as on every Deactive call from the status methods.
        /// </summary>
        public static void WriteLogInFile(string serviceName, int serviceStatus, int count)
        {

            if (WriteLog.Equals("1"))
            {
                string TargetFolderPath = DriveName == null ? "D" + ":\\TollXpert\\Log\\TollXpertIOCardService" : DriveName + ":\\TollXpert\\Log\\TollXpertIOCardService";
                IsFolderExist(TargetFolderPath);
                string serviceLogFile = TargetFolderPath + "\\AdvantechLog_" + DateTime.Now.ToString("dd_MM_yyyy") + ".txt";
                // The using block closes the handle returned by File.Create, so the FileStream
                // below can open the new file.
                if (File.Exists(serviceLogFile).Equals(false))
                {
                    using (File.Create(serviceLogFile))
                    {

                    }

                }
                try
                {
                    // FileShare.ReadWrite lets other readers and writers keep the file open while
                    // this block is appended. Any write error is swallowed.
                    using (System.IO.FileStream fs = new System.IO.FileStream(serviceLogFile, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite))
                    {
                        using (StreamWriter sw = new StreamWriter(fs))
                        {

                            sw.Write("---------------------------------------------------------------------------------------------------------");
                            sw.Write(System.Environment.NewLine);
                            sw.Write("--" + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss.ffffff tt"));
                            sw.Write("   |   " + serviceName);
                            // Any status other than 1 is written as Deactive.
                            sw.Write("   |   " + (serviceStatus.Equals(1) ? "Active" : "Deactive"));
                            if (count != 0)
                            {
                                sw.Write("   |   Active Count = " + count);
                            }
                            sw.Write(System.Environment.NewLine);
                            sw.Write("---------------------------------------------------------------------------------------------------------");
                            sw.Write(System.Environment.NewLine);
                            sw.Flush();
                            sw.Close();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Returns true only when the folder already existed. If it is missing, CreateTargetFolder
        /// is called, which builds the three-level path from DriveName, and the result is still
        /// false. Any exception also gives false.
        /// </summary>
        public static bool IsFolderExist(string Path)
        {
            bool flag = false;
            try
            {
                if (Directory.Exists(Path).Equals(false))
                {
                    CreateTargetFolder();
                }
                else
                {
                    flag = true;
                }
            }
            catch
            {
                flag = false;

            }
            return flag;
        }

        /// <summary>
        /// Creates each folder level in turn if it is missing. Errors are swallowed, so if the
        /// folder could not be made, the later file write fails and is swallowed as well.
        /// </summary>
        public static void CreateTargetFolder()
        {
            try
            {
                if (!Directory.Exists(DriveName + ":\\TollXpert"))
                {
                    Directory.CreateDirectory(DriveName + ":\\TollXpert");
                }
                if (!Directory.Exists(DriveName + ":\\TollXpert\\Log"))
                {
                    Directory.CreateDirectory(DriveName + ":\\TollXpert\\Log");
                }
                if (!Directory.Exists(DriveName + ":\\TollXpert\\Log\\TollXpertIOCardService"))
                {
                    Directory.CreateDirectory(DriveName + ":\\TollXpert\\Log\\TollXpertIOCardService");
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
