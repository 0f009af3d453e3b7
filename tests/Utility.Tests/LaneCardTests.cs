/*
 * Drives DeviceServiceController through its lane methods and checks each one against the port
 * bits of Card, which the tests set with SetPort and read back with GetPort or Bit. Output tests
 * switch gate, signal, alarm and reverse outputs and look for the one bit each moves. Input tests
 * set chosen bits and check that each status read answers its own bit. Later tests cover the
 * sensor and error logs, the Advantech48 driver on its own, BDaqEnumerator, and a Device.txt that
 * names a device the enumerator does not list. Card state outlives a test, so most tests first set
 * the ports they read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ESCPOSControllDriver.Advantech48;
using LaneDeviceIOCardController;
using Rallelor.TollExpert.Library.Classes.BDaq48;
using Xunit;

namespace Utility.Tests
{
    public class LaneCardTests
    {
        [Fact]
        public void GateUpLeavesBit3SetAndGateDownPulsesBit4()
        {
            // Held as the DeviceIController interface, so only the members that interface exposes
            // are exercised.
            DeviceIController lane = new DeviceServiceController();
            // Gate up must leave port 5 with bit 3 set and bit 4 clear.
            lane.LaneDeviceGateUp();
            Assert.True(Card.Bit(5, 3));
            Assert.False(Card.Bit(5, 4));

            // Gate down runs on another task so this thread can sample bit 4 every 20 ms while it
            // is still running. A pulse shorter than that interval could go unseen.
            bool pulsed = false;
            Task down = Task.Run(lane.LaneDeviceGateDown);
            while (!down.IsCompleted)
            {
                pulsed |= Card.Bit(5, 4);
                Thread.Sleep(20);
            }
            // Once gate down has finished, both gate bits on port 5 are clear.
            Assert.True(pulsed);
            Assert.False(Card.Bit(5, 3));
            Assert.False(Card.Bit(5, 4));
        }

        [Fact]
        public void OutputsSwitchTheirConfiguredBitsAndReadThemBack()
        {
            DeviceIController lane = new DeviceServiceController();
            // Ports 4 and 5 are cleared so that each output's on state reads as exactly its one
            // bit. For example, the traffic signal sets bit 1, so GetPort(4) must equal 2.
            Card.SetPort(4, 0);
            Card.SetPort(5, 0);
            // Each row holds the on and off actions, the status read, and the port and bit that
            // the action must move. Reverse has no status read here, so its entry is null.
            var outputs = new (Action on, Action off, Func<int> status, int port, int bit)[]
            {
                (lane.LaneDeviceTrafficSignalOn, lane.LaneDeviceTrafficSignalOff, lane.LaneDeviceTrafficSignalLightStatus, 4, 1),
                (lane.LaneDeviceOHLSOn, lane.LaneDeviceOHLSOff, lane.LaneDeviceOHLSStatus, 4, 0),
                (lane.LaneViolationAlarmOn, lane.LaneViolationAlarmOff, lane.LaneViolationAlarmStatus, 4, 3),
                (lane.LaneReverseeOn, lane.LaneReverseOff, null, 4, 4),
            };
            foreach (var output in outputs)
            {
                output.on();
                Assert.Equal(1 << output.bit, Card.GetPort(output.port));
                // When status is null, the ?? fallback equals the expected value, so the check
                // passes without a read.
                Assert.Equal(1, output.status?.Invoke() ?? 1);
                output.off();
                Assert.Equal(0, Card.GetPort(output.port));
                Assert.Equal(0, output.status?.Invoke() ?? 0);
            }
            // None of these outputs may touch port 5.
            Assert.Equal(0, Card.GetPort(5));
        }

        [Fact]
        public void StatusReadsAnswerTheirOwnBit()
        {
            var lane = new DeviceServiceController();
            // Port 4 = 0b011 sets bits 0 and 1, so OHLS (bit 0) and the traffic signal (bit 1)
            // read 1. With port 0 clear, gate and IR barrier read 0.
            Card.SetPort(0, 0);
            Card.SetPort(4, 0b011);
            Assert.Equal(1, lane.LaneDeviceTrafficSignalLightStatus());
            Assert.Equal(1, lane.LaneDeviceOHLSStatus());
            Assert.Equal(0, lane.LaneDeviceGateStatus());
            Assert.Equal(0, lane.LaneDeviceIRBarrierSaftyStatus());

            // 0x20 is bit 5 of port 0, which turns only the IR barrier on. The entry loop stays 0
            // until bit 1 of port 2 is set.
            Card.SetPort(0, 0x20);
            Assert.Equal(1, lane.LaneDeviceIRBarrierSaftyStatus());
            Assert.Equal(0, lane.LaneDeviceEntryLoopStatus());
            Card.SetPort(2, 1 << 1);
            Assert.Equal(1, lane.LaneDeviceEntryLoopStatus());

            // On port 5, bit 3 answers VS1 but not AS1, and bit 4 answers VS2 but not AS2. The
            // port is cleared afterwards so later tests start from 0.
            Card.SetPort(5, 1 << 3);
            Assert.Equal(1, lane.GetWimVS1());
            Assert.Equal(0, lane.GetWimAS1());
            Card.SetPort(5, 1 << 4);
            Assert.Equal(1, lane.GetWimVS2());
            Assert.Equal(0, lane.GetWimAS2());
            Card.SetPort(5, 0);
        }

        [Fact]
        public void EveryInputFollowsTheCard()
        {
            var lane = new DeviceServiceController();
            var inputs = new List<Func<int>>
            {
                lane.LaneDeviceGateStatus, lane.LaneDeviceTrafficSignalLightStatus, lane.LaneDeviceOHLSStatus,
                lane.GetPresenceLoopStatus, lane.LaneDeviceTLCDoorStatus, lane.LaneDeviceIRBarrierSaftyStatus,
                lane.LaneViolationAlarmStatus, lane.LanePanicAlarmStatus, lane.LaneReversLaneStatus,
                lane.LaneDeviceAVCExitLoopStatus, lane.LaneDeviceEntryLoopStatus, lane.GetAxleSensor1Status,
                lane.GetAxleSensor2Status, lane.GetDoorSwitch, lane.GetAVCDoor, lane.GetExistLoop, lane.GetMBCStatus,
                lane.GetViolationAlarmStatus, lane.GetAVCPowerStatus, lane.GetWimAS1, lane.GetWimAS2, lane.GetWimVS1,
                lane.GetWimVS2, lane.GetWimVS3, lane.GetWimLoop, lane.GetH1Status, lane.GetH2Status, lane.GetH3Status,
                lane.GetH4Status, lane.GetDWD1Status, lane.GetDWD2Status, lane.GetWimLoopStatus, lane.GetWimAXL1Status,
                lane.GetWimAXL2Status, lane.GetWimHSeprator1Status, lane.GetWimHSeprator2Status,
                lane.GetWimHSeprator3Status, lane.GetWimHSeprator4Status, lane.GetWimHSeprator5Status,
                lane.GetWimHSeprator6Status,
            };
            // All six ports go to 0xFF and then to 0x00. level & 1 gives 1 and then 0, the value
            // every listed input must return.
            foreach (byte level in new byte[] { 0xFF, 0x00 })
            {
                for (int port = 0; port < 6; port++)
                    Card.SetPort(port, level);
                Assert.All(inputs, input => Assert.Equal(level & 1, input()));
            }
            // With the card present, the connection test passes.
            Assert.True(lane.LaneDeviceConnectionTest());
        }

        [Fact]
        public void SensorChangesAreLoggedWhenWriteLogIsOn()
        {
            // The log path is built from CommonClass.DriveName and today's date in dd_MM_yyyy
            // form.
            string folder = CommonClass.DriveName + ":\\TollXpert\\Log\\TollXpertIOCardService";
            string log = folder + "\\AdvantechLog_" + DateTime.Now.ToString("dd_MM_yyyy") + ".txt";
            if (Directory.Exists(folder))
                Directory.Delete(folder);
            var lane = new DeviceServiceController();
            // Logging is switched on only after the controller exists.
            CommonClass.WriteLog = "1";
            try
            {
                // A first read with port 0 clear sets H1's last known state. The log is then
                // deleted so only the changes that follow are counted.
                Card.SetPort(0, 0);
                lane.GetH1Status();
                File.Delete(log);
                // 0x80 sets bit 7 of port 0, which H1 reports as 1. The second read at the same
                // level must not add a line.
                Card.SetPort(0, 0x80);
                Assert.Equal(1, lane.GetH1Status());
                Assert.Equal(1, lane.GetH1Status());
                Card.SetPort(0, 0);
                Assert.Equal(0, lane.GetH1Status());
            }
            finally
            {
                // Logging is switched off even if an assert fails, so later tests write no sensor
                // lines.
                CommonClass.WriteLog = "0";
            }
            // The log's own folder is made.
            Assert.True(Directory.Exists(folder));
            string[] entries = File.ReadAllLines(log);
            // Exactly two H1 lines are expected: one Active on the rise and one Deactive on the
            // fall.
            Assert.Equal(2, Array.FindAll(entries, line => line.Contains("   |   H1   |   ")).Length);
            Assert.Matches(@"H1   \|   Active   \|   Active Count = \d+", File.ReadAllText(log));
            Assert.Contains("H1   |   Deactive", File.ReadAllText(log));
        }

        [Fact]
        public void ErrorAndBarrierLightLogsAreWritten()
        {
            // WriteLog appends to test.txt in the working directory. DeviBLStatusLog writes to a
            // fixed C: path dated yyyy-dd-MM, and each entry ends with " - " and the message.
            DeviceServiceController.WriteLog("error: lane test");
            DeviceServiceController.DeviBLStatusLog("barrier up");
            Assert.EndsWith("error: lane test", File.ReadAllText("test.txt").TrimEnd());
            string statusLog = "C:/TollExpert/LightStatusBarrier/DeviBLStatusLog_" + DateTime.Now.ToString("yyyy-dd-MM") + ".log";
            Assert.EndsWith(" - barrier up", File.ReadAllText(statusLog).TrimEnd());
        }

        [Fact]
        public void DriverWritesReadsAndReadsWholePorts()
        {
            // Advantech48 is used through the LaneDeviceController interface. SetDeviceID comes
            // before StartInitialize.
            LaneDeviceIOCardController.LaneDeviceController card = new Advantech48();
            card.SetDeviceID(0);
            card.StartInitialize();
            card.WriteCoil(6, 2, 1);
            Assert.Equal(1, card.ReadCoil(6, 2));
            // Highest bit first, as the card holds the port.
            string port = System.Convert.ToString(Card.GetPort(6), 2).PadLeft(8, '0');
            Assert.Equal(port.Select(bit => (object)(bit - '0')), card.ReadPort(6).ToArray());
            Assert.Equal(1, card.ReadPort(6)[5]);
            // A bit written on another port leaves the bits of both ports as they were.
            Card.SetPort(7, 0x80);
            card.WriteCoil(7, 0, 1);
            // 0x80 plus the written bit 0 gives 0x81, and port 6 still holds only bit 2, which is
            // 4.
            Assert.Equal(0x81, Card.GetPort(7));
            Assert.Equal(1 << 2, Card.GetPort(6));
            card.WriteCoil(6, 2, 0);
            Assert.Equal(0, card.ReadCoil(6, 2));
            // After NotInitialize, configureParameter.refresh is false.
            card.NotInitialize();
            Assert.False(((Advantech48)card).configureParameter.refresh);
        }

        [Fact]
        public void EnumeratorListsTheCardAndItsDioModuleOnly()
        {
            // The enumerator must report exactly one device, numbered 0, with a non-empty
            // description.
            var devices = new List<BDaqEnumerator.EnumDeviceArgs>();
            BDaqEnumerator.EnumerateDevices(args => { devices.Add(args); return true; });
            Assert.Equal(0, Assert.Single(devices).DeviceNumber);
            Assert.NotEmpty(devices[0].Description);

            var modules = new List<BDaqEnumerator.EnumModuleArgs>();
            // Asking for DIO modules yields exactly one, a BDaqDio.
            BDaqEnumerator.EnumerateModules(ModuleType.DaqDio, args => { modules.Add(args); return true; });
            Assert.IsType<BDaqDio>(Assert.Single(modules).Module);

            // The callback throws if it is ever called, so the test passes only when no AI module
            // is reported.
            BDaqEnumerator.EnumerateModules(ModuleType.DaqAi, args => throw new Exception("no AI module"));
        }

        [Fact]
        public void MissingDeviceAnswersFallbacks()
        {
            // Device.txt makes the controller open device 7, which the enumerator does not list.
            File.WriteAllText("Device.txt", "7");
            try
            {
                var lane = new DeviceServiceController();
                // Gate up on a device that failed to open must not throw.
                lane.LaneDeviceGateUp();
                Assert.False(lane.LaneDeviceConnectionTest());
                // The fallbacks are 0 for gate and H1, but 1 for WimAS1 and AVC power.
                Assert.Equal(0, lane.LaneDeviceGateStatus());
                Assert.Equal(0, lane.GetH1Status());
                Assert.Equal(1, lane.GetWimAS1());
                Assert.Equal(1, lane.GetAVCPowerStatus());
                // The open failure is written as the last line of test.txt.
                Assert.Equal("error: Device 7 did not open: error 0xE0000004", File.ReadAllLines("test.txt")[^1]);
            }
            finally
            {
                // Device.txt is removed so later controllers open their usual device.
                File.Delete("Device.txt");
            }
        }
    }
}
