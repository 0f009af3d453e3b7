/*
 * Drives and monitors a set of attached devices from one bindable view model: an IO card, a serial
 * text display, a receipt printer, a smart-card routine and an RTSP camera. The constructor fills
 * the option lists and picks defaults, and each Click method then talks to its device directly and
 * reports through AppMessage. IO work needs InitializeIOcard first: it stores the card kind in
 * ioCardType and starts two endless background loops that share IOStatus, one pushing output
 * colours to the card and one polling inputs back into colours. The camera preview runs on its own
 * thread that writes CameraImage and reopens its stream when Click_Camera raises the resetCamera
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Reactive;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using ESCPOS_NET;
using ESCPOS_NET.Emitters;
using ESCPOS_NET.Utilities;
using LaneDeviceIOCardController;
using Newtonsoft.Json;
using NetSDKCS;
using OpenCvSharp;
using OpenCvSharp.Internal;
using ReactiveUI;
using SAGAR.DIO.NETCORE;

using Size = OpenCvSharp.Size;
using Window = Avalonia.Controls.Window;

namespace Utility.ViewModels
{
    /// <summary>
    /// Holds every device's state and command. The nested IOCard, ComPort and Database classes
    /// carry the per-device values the view binds to, and the methods below change them in place.
    /// </summary>
    public class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for the Utility property; it stays null until that getter first runs.
        /// </summary>
        private static MainWindowViewModel instance;

        private Thread threadCamera;
        private Window win;
        private int WIDTH = 800;
        private int HEIGHT = 600;
        /// <summary>
        /// Print builds every receipt byte through this emitter. Each call returns a byte array,
        /// and the emitter is created once together with the view model.
        /// </summary>
        private ICommandEmitter em = new EPSON();

        private uint m_SnapSerialNum = 1000;

        /// <summary>
        /// Owner window for the error message box in Click_Printer; nothing in this class assigns
        /// it, so the caller has to set it.
        /// </summary>
        public Window wind { get; set; }
        /// <summary>
        /// Creates the view model on the first read and returns that same object afterwards. The
        /// constructor stays public, so instances built with new are separate from this one.
        /// </summary>
        public static MainWindowViewModel Utility
        {
            get
            {
                if (instance == null)
                {
                    instance = new MainWindowViewModel();
                }
                return instance;
            }

        }

        public MainWindowViewModel()
        {
            // The callbacks go into fields before use so each delegate object stays referenced for
            // as long as native code may call it. NETClient.Init receives disConnect directly, and
            // its result is kept in isCameraInitialized.
            m_RealDataCallBack = RealDataCallBack;
            m_RealPlayDisConnectCallBack = RealPlayDisConnectCallBack;
            m_SnapRevCallBack = SnapRevCallBack;
            disConnect = DisConnect;
            isCameraInitialized = NETClient.Init(disConnect, IntPtr.Zero, null);

            // Every signal starts Red, which the rest of the class reads as off. IOAutomaticMode
            // starts null, and IOCardAutomaticOutput treats null like false, so automatic toggling
            // stays idle until Click_IOAutomaticMode sets it.
            IOStatus = new IOCard() { Barrier = Brushes.Red, Traffic = Brushes.Red, Violation = Brushes.Red, OHLS = Brushes.Red, IR = Brushes.Red, Entry = Brushes.Red, Exit = Brushes.Red, Axle1 = Brushes.Red, Axle2 = Brushes.Red, Dw1 = Brushes.Red, Dw2 = Brushes.Red, H1 = Brushes.Red, H2 = Brushes.Red, H3 = Brushes.Red, H4 = Brushes.Red, IOAutomaticMode = null };
            Ufd = new ComPort();
            Printer = new ComPort();
            IoCard = new ComPort();
            Reader = new ComPort();
            Camera = new ComPort();

            // Only the Ufd port list is filled from the machine. With no serial ports,
            // SelectedPort stays null, and Click_Ufd's Trim call then throws into its catch, which
            // logs the error.
            foreach (var portName in SerialPort.GetPortNames())
                Ufd.PortList.Add(portName);
            if (Ufd.PortList.Count > 0)
                Ufd.SelectedPort = Ufd.PortList[0];
            Ufd.TypeList.Add("RalleLor_Traffic");
            Ufd.TypeList.Add("RalleLor_Normal");
            Ufd.TypeList.Add("Other");
            // Click_Ufd matches these type strings literally in its switch, so a string renamed
            // here without the matching case makes that selection do nothing.
            Ufd.SelectedType = Ufd.TypeList[0];
            Ufd.Text = "Welcome";

            Printer.TypeList.Add("USB Printer");
            Printer.Text = "Test print message";
            Printer.SelectedType = Printer.TypeList[0];
            // The printer target is a path, not an entry from PortList: a device file on Linux and
            // a COM name elsewhere. Print passes it to FilePrinter unchanged.
            Printer.SelectedPort = RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? "/dev/usb/lp0" : "COM1";

            Reader.TypeList.Add("Honeywell");
            Reader.TypeList.Add("Zebra");
            Reader.SelectedType = Reader.TypeList[0];

            Camera.TypeList.Add("IDIS");
            Camera.TypeList.Add("CP-Plus");
            Camera.TypeList.Add("UNV");
            Camera.TypeList.Add("Others");
            // UpdateCamera only tells the first type string apart from all the others when it
            // builds the stream path.
            Camera.SelectedType = Camera.TypeList[0];

            // Selects the hardware tab so its brushes and visibility flags hold values before the
            // view first binds.
            TabChange("Hardware");

            Db = new Database();
            Db.DbList.Add("Sql Server");
            Db.DbList.Add("Mysql");
            Db.DbList.Add("Oracle");
            // Click_Save reads this selection. The strings must match the cases in its switch
            // expression exactly.
            Db.Selected = Db.DbList[0];
        }

        /// <summary>
        /// Card kind set by InitializeIOcard. A value of 1 uses DeviceServiceController calls and 2
        /// uses Dio reads and writes. Any other value, including the 0 set after closing a type 2
        /// card, makes both background loops skip their work.
        /// </summary>
        private int ioCardType;

        private string message;

        private string tmessage;

        private int sPort;

        private SolidColorBrush _HardwareTab;

        private SolidColorBrush _HardwareTabColor;

        private SolidColorBrush _DatabaseTab;

        private SolidColorBrush _DatabaseTabColor;

        private bool _IsDatabaseTab;

        private bool _IsHardwareTab;

        private string path;

        private string cameraIp;

        private string cameraPort;

        private string cameraUsername;

        private string cameraPassword;

        private Bitmap cameraImage;

        private Bitmap _unitWriteableBitmap;

        /// <summary>
        /// Both loop threads are created together on the first InitializeIOcard call, and a
        /// non-null IoCardAuto is the only guard against starting them twice.
        /// </summary>
        private Thread IoCardAuto;
        private Thread IoCardAutoInput;
        /// <summary>
        /// Serial port kept open across Click_Ufd calls. It is replaced only when it is closed or
        /// when the port name or baud rate changes.
        /// </summary>
        private SerialPort myPort;
        /// <summary>
        /// Printer sink created on the first successful Print call and reused after that. While it
        /// is null, the final writes in Print are skipped.
        /// </summary>
        private BasePrinter objPrint;
        /// <summary>
        /// Status line shown to the user. Click_Ufd, Click_Reader and Print overwrite it, and
        /// Print's outer catch appends to it.
        /// </summary>
        public string AppMessage
        {
            get => message;
            set => this.RaiseAndSetIfChanged(ref message, value);
        }

        public string TrafficMessage
        {
            get => tmessage;
            set => this.RaiseAndSetIfChanged(ref tmessage, value);
        }

        public int SmartCardPort
        {
            get => sPort;
            set => this.RaiseAndSetIfChanged(ref sPort, value);
        }

        public SolidColorBrush HardwareTab
        {
            get => _HardwareTab;
            set => this.RaiseAndSetIfChanged(ref _HardwareTab, value);
        }

        public SolidColorBrush HardwareTabColor
        {
            get => _HardwareTabColor;
            set => this.RaiseAndSetIfChanged(ref _HardwareTabColor, value);
        }

        public SolidColorBrush DatabaseTab
        {
            get => _DatabaseTab;
            set => this.RaiseAndSetIfChanged(ref _DatabaseTab, value);
        }

        public SolidColorBrush DatabaseTabColor
        {
            get => _DatabaseTabColor;
            set => this.RaiseAndSetIfChanged(ref _DatabaseTabColor, value);
        }

        public bool IsDatabaseTab
        {
            get => _IsDatabaseTab;
            set => this.RaiseAndSetIfChanged(ref _IsDatabaseTab, value);
        }

        public bool IsHardwareTab
        {
            get => _IsHardwareTab;
            set => this.RaiseAndSetIfChanged(ref _IsHardwareTab, value);
        }

        public Bitmap Logo { get; set; }

        public string Parameter { get; set; }

        public string TParameter { get; set; }

        public IOCard IOStatus { get; set; }

        public ComPort Printer { get; set; }

        public ComPort Reader { get; set; }

        public ComPort Camera { get; set; }

        public ComPort IoCard { get; set; }

        public ComPort Ufd { get; set; }
        public Database Db { get; set; }

        /// <summary>
        /// Swaps the two brush pairs and the visibility flags between the tabs: the active tab gets
        /// the first pair of colours and the other tab gets the second pair. Any string other than
        /// the two case names leaves everything unchanged.
        /// </summary>
        public void TabChange(string parm)
        {
            switch (parm)
            {
                case "Hardware":
                    HardwareTab = SolidColorBrush.Parse("#0d73c6");
                    HardwareTabColor = SolidColorBrush.Parse("#b4d9f7");
                    DatabaseTab = SolidColorBrush.Parse("#298bdb");
                    DatabaseTabColor = SolidColorBrush.Parse("#1575c4");
                    IsHardwareTab = true;
                    IsDatabaseTab = false;
                    break;

                case "Database":
                    DatabaseTab = SolidColorBrush.Parse("#0d73c6");
                    DatabaseTabColor = SolidColorBrush.Parse("#b4d9f7");
                    HardwareTab = SolidColorBrush.Parse("#298bdb");
                    HardwareTabColor = SolidColorBrush.Parse("#1575c4");
                    IsHardwareTab = false;
                    IsDatabaseTab = true;
                    break;
            }
        }
        public string CameraIp
        {
            get => cameraIp;
            set => this.RaiseAndSetIfChanged(ref cameraIp, value);
        }

        public string CameraPort
        {
            get => cameraPort;
            set => this.RaiseAndSetIfChanged(ref cameraPort, value);
        }

        public string CameraUsername
        {
            get => cameraUsername;
            set => this.RaiseAndSetIfChanged(ref cameraUsername, value);
        }

        public string CameraPassword
        {
            get => cameraPassword;
            set => this.RaiseAndSetIfChanged(ref cameraPassword, value);
        }

        public Bitmap CameraImage
        {
            get => cameraImage;
            set => this.RaiseAndSetIfChanged(ref cameraImage, value);
        }

        public Bitmap UnitWriteableBitmap
        {
            get => _unitWriteableBitmap;
            private set => this.RaiseAndSetIfChanged(ref _unitWriteableBitmap, value);
        }
        /// <summary>
        /// Toggles one output. A Red signal is switched on through DeviceServiceController and
        /// marked Green, and any other colour is switched off and marked Red. An unknown name
        /// toggles nothing, but a type 2 card still has all four Dio outputs rewritten. If a device
        /// call throws, the colour assignment after it is skipped and the exception is swallowed,
        /// so the colour keeps its old value.
        /// </summary>
        public void IOCardOutputSignal(string parm)
        {
            try
            {
                // A new controller is made per call. Between toggles, no state is kept apart from
                // the IOStatus colours.
                var sr = new DeviceServiceController();
                switch (parm)
                {
                    case "OHLS":
                        if (IOStatus.OHLS.Equals(Brushes.Red))
                        {
                            sr.LaneDeviceOHLSOn();
                            IOStatus.OHLS = Brushes.Green;
                        }
                        else
                        {
                            sr.LaneDeviceOHLSOff();
                            IOStatus.OHLS = Brushes.Red;
                        }
                        break;

                    case "Traffic":
                        if (IOStatus.Traffic.Equals(Brushes.Red))
                        {
                            sr.LaneDeviceTrafficSignalOn();
                            IOStatus.Traffic = Brushes.Green;
                        }
                        else
                        {
                            sr.LaneDeviceTrafficSignalOff(); IOStatus.Traffic = Brushes.Red;
                        }
                        break;

                    case "Barrier":
                        if (IOStatus.Barrier.Equals(Brushes.Red))
                        {
                            sr.LaneDeviceGateUp();
                            IOStatus.Barrier = Brushes.Green;
                        }
                        else
                        {
                            sr.LaneDeviceGateDown();
                            IOStatus.Barrier = Brushes.Red;
                        }
                        break;

                    case "Violation":
                        if (IOStatus.Violation.Equals(Brushes.Red))
                        {
                            sr.LaneViolationAlarmOn();
                            IOStatus.Violation = Brushes.Green;
                        }
                        else
                        {
                            sr.LaneViolationAlarmOff();
                            IOStatus.Violation = Brushes.Red;
                        }
                        break;
                }

                // The network card gets the new colours at once, before the input poll reads them back.
                if (ioCardType == 2)
                {
                    // The output mapping is shared with IOCardAutomaticOutput: OHLS is written
                    // with 0, Traffic with 1, Barrier with 2 and Violation with 3, each true when
                    // Green.
                    Dio.Write(2, 0, IOStatus.OHLS == Brushes.Green);
                    Dio.Write(2, 1, IOStatus.Traffic == Brushes.Green);
                    Dio.Write(2, 2, IOStatus.Barrier == Brushes.Green);
                    Dio.Write(2, 3, IOStatus.Violation == Brushes.Green);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The stored mode is the negation of the argument, so passing false turns automatic
        /// toggling on and passing true turns it off.
        /// </summary>
        public void Click_IOAutomaticMode(bool isCheck)
        {
            IOStatus.IOAutomaticMode = !isCheck;
        }

        /// <summary>
        /// Endless background loop started by InitializeIOcard. With a type 1 card in automatic
        /// mode it toggles the four outputs one second apart and then sleeps one more second, so
        /// each output flips once per cycle of about four seconds: OHLS at 0 s, Traffic at 1 s,
        /// Barrier at 2 s, Violation at 3 s, then OHLS again at 4 s. With a type 2 card it ignores
        /// the mode and rewrites all four Dio outputs from IOStatus once a second.
        /// </summary>
        private void IOCardAutomaticOutput()
        {
            while (true)
            {
                try
                {
                    if (ioCardType == 1)
                    {
                        // Nullable Equals returns false when the value is null, so the initial
                        // null mode behaves as off.
                        if (IOStatus.IOAutomaticMode.Equals(true))
                        {
                            IOCardOutputSignal("OHLS");

                            System.Threading.Thread.Sleep(1000);

                            IOCardOutputSignal("Traffic");
                            System.Threading.Thread.Sleep(1000);

                            IOCardOutputSignal("Barrier");
                            System.Threading.Thread.Sleep(1000);

                            IOCardOutputSignal("Violation");
                        }
                    }
                    else if (ioCardType == 2)
                    {
                        // This rewrite keeps the card following IOStatus, including colours that
                        // the input poll has just set from read-back bits.
                        if (IOStatus.OHLS == Brushes.Green)
                        {
                            Dio.Write(2, 0, true);
                        }
                        else
                        {
                            Dio.Write(2, 0, false);
                        }

                        if (IOStatus.Traffic == Brushes.Green)
                        {
                            Dio.Write(2, 1, true);
                        }
                        else
                        {
                            Dio.Write(2, 1, false);
                        }

                        if (IOStatus.Barrier == Brushes.Green)
                        {
                            Dio.Write(2, 2, true);
                        }
                        else
                        {
                            Dio.Write(2, 2, false);
                        }

                        if (IOStatus.Violation == Brushes.Green)
                        {
                            Dio.Write(2, 3, true);
                        }
                        else
                        {
                            Dio.Write(2, 3, false);
                        }
                    }
                }
                catch
                {
                }
                // The sleep sits outside the try, so an iteration that throws still waits a second
                // instead of spinning.
                Thread.Sleep(1000);
            }
        }

        private void IOCardAutomatic()
        {
        }

        /// <summary>
        /// Endless input poll, ten times a second. A type 1 card is asked for each sensor, and a
        /// status of exactly 1 gives Green while anything else gives Red. A type 2 card is read in
        /// one Dio.ReadAll call, and the colours are mapped only when errorCode is 1. Bits 20 to 23
        /// carry the four outputs read back, so the OHLS, Traffic, Barrier and Violation colours
        /// also follow the hardware.
        /// </summary>
        public void IOCardAutomaticInput()
        {
            bool[] result = new bool[1];
            int errorCode = 0;
            while (true)
            {
                try
                {
                    // The branch is chosen again on every pass. Closing a type 2 card sets
                    // ioCardType to 0, which stops polling without ending the thread.
                    if (ioCardType == 1)
                    {
                        var sr = new DeviceServiceController();
                        // Each getter is called once per pass. All of them share one catch, so a
                        // throw from any getter skips the remaining sensors for that pass.
                        IOStatus.IR = (sr.LaneDeviceIRBarrierSaftyStatus().Equals(1) ? Brushes.Green : Brushes.Red);
                        IOStatus.Entry = (sr.GetPresenceLoopStatus().Equals(1) ? Brushes.Green : Brushes.Red);
                        IOStatus.Exit = (sr.GetExistLoop().Equals(1) ? Brushes.Green : Brushes.Red);

                        IOStatus.Axle1 = (sr.GetAxleSensor1Status().Equals(1) ? Brushes.Green : Brushes.Red);
                        IOStatus.Axle2 = (sr.GetAxleSensor2Status().Equals(1) ? Brushes.Green : Brushes.Red);

                        IOStatus.Dw1 = (sr.GetDWD1Status().Equals(1) ? Brushes.Green : Brushes.Red);
                        IOStatus.Dw2 = (sr.GetDWD2Status().Equals(1) ? Brushes.Green : Brushes.Red);
                        IOStatus.H1 = (sr.GetH1Status().Equals(1) ? Brushes.Green : Brushes.Red);
                        IOStatus.H2 = (sr.GetH2Status().Equals(1) ? Brushes.Green : Brushes.Red);
                        IOStatus.H3 = (sr.GetH3Status().Equals(1) ? Brushes.Green : Brushes.Red);
                        IOStatus.H4 = (sr.GetH4Status().Equals(1) ? Brushes.Green : Brushes.Red);
                    }
                    else if (ioCardType == 2)
                    {
                        // result must hold at least 24 entries because bit 23 is read below. A
                        // shorter array, or a null from the as cast, throws inside the try and
                        // that pass is dropped.
                        Dio.Perameter perameter = Dio.ReadAll();

                        result = perameter.result as bool[];
                        errorCode = perameter.errorCode;

                        // Any other errorCode leaves every colour from the previous pass in place.
                        if (errorCode == 1)
                        {
                            // IR saftery barrier sensor
                            if (result[15])
                            {
                                // The sense is reversed from the type 1 branch: a set bit shows
                                // Red and a clear bit shows Green, here and for every bit below.
                                // For example, result[15] true gives IR Red.
                                IOStatus.IR = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.IR = Brushes.Green;
                            }

                            // Presence loop Entry
                            if (result[14])
                            {
                                IOStatus.Entry = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.Entry = Brushes.Green;
                            }

                            // Axlesensor1
                            if (result[13])
                            {
                                IOStatus.Axle1 = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.Axle1 = Brushes.Green;
                            }

                            // Axlesensor2
                            if (result[12])
                            {
                                IOStatus.Axle2 = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.Axle2 = Brushes.Green;
                            }

                            // heightsnr1
                            if (result[11])
                            {
                                IOStatus.H1 = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.H1 = Brushes.Green;
                            }

                            // heights2
                            if (result[10])
                            {
                                IOStatus.H2 = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.H2 = Brushes.Green;
                            }

                            // heightsnr3
                            if (result[9])
                            {
                                IOStatus.H3 = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.H3 = Brushes.Green;
                            }

                            // heightsnr4
                            if (result[8])
                            {
                                IOStatus.H4 = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.H4 = Brushes.Green;
                            }

                            // Presence loop Exit
                            if (result[5])
                            {
                                // Exit uses bit 5, apart from the run of inputs from 8 to 15
                                // above. Dw1 and Dw2 have no bit in this branch, so on a type 2
                                // card they keep their last colour.
                                IOStatus.Exit = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.Exit = Brushes.Green;
                            }
                            // OHLS output status Red
                            if (result[23])
                            {
                                // Because the outputs are read back, a toggle made by
                                // IOCardOutputSignal is overwritten on the next pass by whatever
                                // bit the card reports.
                                IOStatus.OHLS = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.OHLS = Brushes.Green;
                            }

                            // Traffic signal output status yellow
                            if (result[22])
                            {
                                IOStatus.Traffic = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.Traffic = Brushes.Green;
                            }

                            // Barriere status Green
                            if (result[21])
                            {
                                IOStatus.Barrier = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.Barrier = Brushes.Green;
                            }

                            // Violation Buzzer status RED
                            if (result[20])
                            {
                                IOStatus.Violation = Brushes.Red;
                            }
                            else
                            {
                                IOStatus.Violation = Brushes.Green;
                            }
                        }
                    }
                }
                catch
                {
                }

                // This sleep is outside the try as well, so failing reads still pause 100 ms
                // between passes.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Calls CT_init once with 0 and a status variable that starts at 1, then prints the
        /// returned code to the console. If that call throws, only the exception message is
        /// printed, and it goes to the console, not to the log.
        /// </summary>
        public void Click_SmartCard()
        {
            try
            {
                int status = 1;
                int Code = -1;

                byte[] bytes = new byte[255];

                try
                {
                    Code = ObsaRex.TollExpert.SmartCardReader.acr122.CT_init(0, ref status);
                    Console.WriteLine("returned Code: " + Code.ToString());
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            catch (Exception ex)
            {
                DeviceServiceController.WriteLog("error: " + ex.Message);
            }
        }

        /// <summary>
        /// Records the card kind and, for type 2, opens or closes the Dio connection at ip and
        /// port. The two loop threads start only on the first call, whatever the type. The method
        /// returns Dio's error description, or Ok when that is empty; for type 1 nothing is opened
        /// and the result is Ok. An exception returns whatever value was set before it.
        /// </summary>
        public string InitializeIOcard(int type, string ip, int port, bool isOpen = true)
        {
            string vl_Result = string.Empty;
            // This is set before the try, so the loops see the new kind even if opening the card
            // then throws.
            ioCardType = type;
            try
            {
                if (type == 2)
                {
                    if (isOpen)
                    {
                        vl_Result = Dio.PortOpen(ip, port).errorDescription;
                    }
                    else
                    {
                        vl_Result = Dio.PortClose(ip, port).errorDescription;

                        // Closing resets the kind to 0, which makes both loops idle while their
                        // threads keep running.
                        ioCardType = 0;
                    }
                }
                if (IoCardAuto == null)
                {
                    IoCardAuto = new System.Threading.Thread(new System.Threading.ThreadStart(IOCardAutomaticOutput));
                    // The threads run in the background so their endless loops do not keep the
                    // process alive once the foreground threads end.
                    IoCardAuto.IsBackground = true;
                    IoCardAuto.Start();

                    IoCardAutoInput = new System.Threading.Thread(new System.Threading.ThreadStart(IOCardAutomaticInput));
                    IoCardAutoInput.IsBackground = true;
                    IoCardAutoInput.Start();
                }
                if (vl_Result == string.Empty)
                    vl_Result = "Ok";
            }
            catch (System.Exception)
            {
            }

            return vl_Result;
        }

        /// <summary>
        /// Sends Ufd.Text to the display over serial, formatted for the selected type, and reuses
        /// myPort while the port name and baud rate still match. Every type opens with no parity, 8
        /// data bits and two stop bits. A null port, a non-numeric baud rate or a failed open is
        /// logged, not shown.
        /// </summary>
        public void Click_Ufd()
        {
            try
            {
                switch (Ufd.SelectedType)
                {
                    case "RalleLor_Traffic":
                        // The port is reopened when it is missing or closed, or when its name or
                        // baud rate differs. The old port is closed before the new one opens on
                        // the same name, and SelectedPort is trimmed both for the comparison and
                        // for the open.
                        if (myPort == null || !myPort.IsOpen || myPort.PortName != Ufd.SelectedPort.Trim() || myPort.BaudRate != Convert.ToInt32(Ufd.Baudrate))
                        {
                            myPort?.Close();
                            myPort = new SerialPort(Ufd.SelectedPort.Trim(), Convert.ToInt32(Ufd.Baudrate), Parity.None, 8, StopBits.Two);
                            myPort.Open();
                        }

                        if (!myPort.IsOpen)
                        {
                            AppMessage = "Error in opening serial port=" + Ufd.SelectedPort;
                            return;
                        }
                        // Text that already contains the frame marker is sent unchanged, followed
                        // by CRLF.
                        if (Ufd.Text.Contains("|C|"))
                        {
                            myPort.Write(Ufd.Text + "\r\n");
                        }
                        else
                        if (Ufd.Text.Contains("~"))
                        {
                            // Text is split on ~ into two frames after a leading frame. For
                            // example, AB~CD writes |C|6|, then a frame carrying 0-0-AB and one
                            // carrying 0-9-CD, with each line ending in CRLF. Anything after a
                            // second ~ is dropped, and AB~ sends an empty second part.
                            myPort.Write("|C|6|\r\n|C|4|1|0-0-" + Ufd.Text.Split('~')[0] + "|1|8|\r\n|C|4|1|0-9-" + Ufd.Text.Split('~')[1] + "|1|8|\r\n");
                        }
                        else
                        {
                            myPort.Write("|C|6|\r\n|C|4|1|0-0-" + Ufd.Text + "|1|8|\r\n");
                        }

                        // The echo ends in a lone carriage return, not the CRLF sent to the
                        // device.
                        AppMessage = Ufd.Text + "\r";
                        break;

                    case "RalleLor_Normal":
                        // Same reopen rule as the case above.
                        if (myPort == null || !myPort.IsOpen || myPort.PortName != Ufd.SelectedPort.Trim() || myPort.BaudRate != Convert.ToInt32(Ufd.Baudrate))
                        {
                            myPort?.Close();
                            myPort = new SerialPort(Ufd.SelectedPort.Trim(), Convert.ToInt32(Ufd.Baudrate), Parity.None, 8, StopBits.Two);
                            myPort.Open();
                        }

                        if (!myPort.IsOpen)
                        {
                            AppMessage = "Error in opening serial port=" + Ufd.SelectedPort;
                            return;
                        }
                        // A ~ is appended when the text has none, so HELLO is sent as
                        // |C|4|3|HELLO~|7|1| with CRLF, while A~B is sent as it is.
                        if (Ufd.Text.Contains("~"))
                        {
                            myPort.Write("|C|4|3|" + Ufd.Text + "|7|1|\r\n");
                        }
                        else
                        {
                            myPort.Write("|C|4|3|" + Ufd.Text + "~|7|1|\r\n");
                        }

                        AppMessage = Ufd.Text + "\r";
                        break;

                    case "Other":
                        if (myPort == null || !myPort.IsOpen || myPort.PortName != Ufd.SelectedPort.Trim() || myPort.BaudRate != Convert.ToInt32(Ufd.Baudrate))
                        {
                            myPort?.Close();
                            myPort = new SerialPort(Ufd.SelectedPort.Trim(), Convert.ToInt32(Ufd.Baudrate), Parity.None, 8, StopBits.Two);
                            myPort.Open();
                        }

                        if (!myPort.IsOpen)
                        {
                            AppMessage = "Error in opening serial port=" + Ufd.SelectedPort;
                            return;
                        }

                        // Raw mode: the text plus CRLF, with no framing.
                        myPort.Write(Ufd.Text + "\r\n");
                        AppMessage = Ufd.Text + "\r";

                        break;
                }
            }
            catch (Exception ex)
            {
                DeviceServiceController.WriteLog("error: " + ex.Message);
            }
        }

        /// <summary>
        /// Only writes a note to AppMessage for the two known types; any other selection does
        /// nothing.
        /// </summary>
        public void Click_Reader()
        {
            try
            {
                switch (Reader.SelectedType)
                {
                    case "Zebra":
                        AppMessage = "Note: run zebra reader exe with wineHq seperately";
                        break;

                    case "Honeywell":
                        AppMessage = "Note: under developed";
                        break;
                }
            }
            catch (Exception ex)
            {
                DeviceServiceController.WriteLog("error: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds a fixed sample receipt and sends it to the printer at Printer.SelectedPort. The
        /// printer object is created on the first successful call and reused afterwards, so
        /// changing SelectedPort after that has no effect. The receipt starts with Q.png read from
        /// the working directory. If that file is missing, the read throws, nothing is printed and
        /// the error is appended to AppMessage.
        /// </summary>
        public void Print()
        {
            try
            {
                
                byte[] receiptData;
                #region warning
                if (objPrint == null)
                {
                    try
                    {
                        // If the constructor throws, objPrint stays null. The error is shown, the
                        // writes at the end are skipped, and the next call tries the creation
                        // again.
                        objPrint = new FilePrinter(Printer.SelectedPort,false);
                        AppMessage = JsonConvert.SerializeObject(objPrint.Status);
                    }
                    catch(System.Exception ex)
                    {
                       
                        AppMessage = ex.Message+"   ---- "+((objPrint==null)?"": JsonConvert.SerializeObject(objPrint.Status));
                    }
                    
                }
                else
                {
                    AppMessage = "OK";
                }
                #endregion
                // Every later step appends to this array through ByteSplicer.Combine, so the whole
                // receipt goes out as one buffer in a single Write.
                receiptData=em.PrintImage(File.ReadAllBytes("Q.png"), true, true, 150, 2);

                // CenterAlign and Bold cover the two header lines that follow.
                receiptData = ByteSplicer.Combine(receiptData, em.CenterAlign());
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.Bold));
                receiptData = ByteSplicer.Combine(receiptData, em.PrintLine("Plaza name"));
                receiptData = ByteSplicer.Combine(receiptData, em.PrintLine("Plaza address - name"));

                receiptData = ByteSplicer.Combine(receiptData, em.LeftAlign());
                // Alignment, style and spacing are reset before the user text, so the bold centred
                // header does not carry over into it.
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.None));

                receiptData = ByteSplicer.Combine(receiptData, em.RightCharacterSpacing(0));

                // The user text is printed only when its trimmed length is more than one
                // character: AB prints, while A or a blank does not. A null Text throws and aborts
                // the whole print.
                if(Printer.Text.Trim().Length > 1)
                {
                    receiptData = ByteSplicer.Combine(receiptData, em.PrintLine(Printer.Text));
                }

                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.None));
                receiptData = ByteSplicer.Combine(receiptData, em.Print("Default: The quick brown fox jumped over the lazy dogs.\n"));
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.FontB));
                receiptData = ByteSplicer.Combine(receiptData, em.Print("Font B: The quick brown fox jumped over the lazy dogs.\n"));
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.Bold));
                receiptData = ByteSplicer.Combine(receiptData, em.Print("Bold: The quick brown fox jumped over the lazy dogs.\n"));
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.Underline));
                receiptData = ByteSplicer.Combine(receiptData, em.Print("Underline: The quick brown fox jumped over the lazy dogs.\n"));
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.DoubleWidth));
                receiptData = ByteSplicer.Combine(receiptData, em.Print("DoubleWidth: The quick brown fox jumped over the lazy dogs.\n"));
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.DoubleHeight));
                receiptData = ByteSplicer.Combine(receiptData, em.Print("DoubleHeight: The quick brown fox jumped over the lazy dogs.\n"));
                // The flags are OR-ed into one SetStyles call, so all five styles apply to the
                // next line together.
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.DoubleHeight | PrintStyle.Underline | PrintStyle.DoubleWidth | PrintStyle.Bold | PrintStyle.FontB));
                receiptData = ByteSplicer.Combine(receiptData, em.Print("All Styles: The quick brown fox jumped over the lazy dogs.\n"));
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.None));
                receiptData = ByteSplicer.Combine(receiptData, em.ReverseMode(true));
                receiptData = ByteSplicer.Combine(receiptData, em.PrintLine("REVERSE MODE: The quick brown fox jumped over the lazy dogs."));
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.DoubleWidth | PrintStyle.DoubleHeight | PrintStyle.FontB));
                receiptData = ByteSplicer.Combine(receiptData, em.PrintLine("REVERSE MODE: The quick brown fox jumped over the lazy dogs."));
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.None));
                // Reverse mode, character spacing and upside-down mode are each switched back off
                // after their sample, so the QR code is printed in normal mode.
                receiptData = ByteSplicer.Combine(receiptData, em.ReverseMode(false));
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.None));
                receiptData = ByteSplicer.Combine(receiptData, em.RightCharacterSpacing(5));
                receiptData = ByteSplicer.Combine(receiptData, em.PrintLine("Right space 5: The quick brown fox jumped over the lazy dogs."));
                receiptData = ByteSplicer.Combine(receiptData, em.RightCharacterSpacing(0));
                receiptData = ByteSplicer.Combine(receiptData, em.SetStyles(PrintStyle.None));
                receiptData = ByteSplicer.Combine(receiptData, em.UpsideDownMode(true));
                receiptData = ByteSplicer.Combine(receiptData, em.PrintLine("Upside Down Mode: The quick brown fox jumped over the lazy dogs."));
                receiptData = ByteSplicer.Combine(receiptData, em.UpsideDownMode(false));

                receiptData = ByteSplicer.Combine(receiptData, em.CenterAlign());


                receiptData = ByteSplicer.Combine(receiptData, em.PrintQRCode("IN76580OUT908", TwoDimensionCodeType.QRCODE_MODEL2, Size2DCode.NORMAL, CorrectionLevel2DCode.PERCENT_7));

                // The receipt, the cut and the drawer command go out as three writes in this
                // order, and the drawer command is passed twice in the last call.
                objPrint?.Write(receiptData);

                objPrint?.Write(em.PartialCutAfterFeed(5));
                objPrint?.Write(em.CashDrawerOpenPin2(), em.CashDrawerOpenPin2());

            }
            catch(Exception ex)
            {
                AppMessage += "--lp0 -- " + ex.Message;
            }
        }

        /// <summary>
        /// Prints only for the USB Printer type, which is the only entry in Printer.TypeList. An
        /// exception that escapes Print is shown in a message box owned by wind.
        /// </summary>
        public void Click_Printer()
        {
            try
            {
                if (Printer.SelectedType == "USB Printer")
                {
                    Print();
                }
            }
            catch (System.Exception ex)
            {
                global::Utility.Views.MessageBox.Show(wind, ex.Message, "Utility", global::Utility.Views.MessageBox.MessageBoxButtons.Ok);
            }
        }

        #region MyPrinter

        /// <summary>
        /// PrintPage handler for System.Drawing printing that lays out a barcode and text at fixed
        /// offsets from the top-left corner. Y tracks the next line. With a barcode, the bars are
        /// drawn at 20, the readable code at 50, the rule at 70 and Printer.Text at 90. Without
        /// one, the rule is at 20 and the text at 40. Any exception is swallowed, leaving the page
        /// with whatever was drawn so far.
        /// </summary>
        public void printDocument1_PrintPage(object sender, PrintPageEventArgs args)
        {
            try
            {
                // Only X of this rectangle is used later, and it is forced to 0, so the page
                // margins do not shift the layout.
                System.Drawing.Rectangle r = args.MarginBounds;
                r.Height = 40;
                r.Width = 45;
                r.Y = 0;
                r.X = 0;

                using System.Drawing.Font boldFont = new System.Drawing.Font("Times New Roman", 12, System.Drawing.FontStyle.Bold);
                using System.Drawing.Font textFont = new System.Drawing.Font("Times New Roman", 10);
                int Y = 0;

                if (Printer.Barcode.Equals(true))
                {
                    Y += 30;
                    string BTEXT = Printer.BarcodeText;
                    // Create a bitmap object to hold the barcode image
                    using System.Drawing.Bitmap barcodeMap = new System.Drawing.Bitmap(BTEXT.Length * 40, 80);
                    using System.Drawing.Font font = new System.Drawing.Font("CCode39", 11);
                    // Drawing starts 10 units above Y, so the bars sit at 20 when Y is 30.
                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(0, Y - 10);
                    using System.Drawing.SolidBrush blackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                    using System.Drawing.SolidBrush whiteBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                    args.Graphics.FillRectangle(whiteBrush, 0, Y, 1000, 1000);
                    // The text is wrapped in asterisks because Code 39 uses them as its start and
                    // stop characters.
                    args.Graphics.DrawString("*" + BTEXT + "*", font, blackBrush, drawPoint);
                    Y += 20;
                    // A dash goes after every four characters of the original text, so
                    // 1234567890123456 becomes 1234-5678-9012-3456. Each Insert index counts the
                    // dashes already added. Text shorter than 12 characters makes an Insert throw,
                    // which ends the page before the rule and Printer.Text.
                    args.Graphics.DrawString("*" + BTEXT.Insert(4, "-").Insert(9, "-").Insert(14, "-") + "*", textFont, System.Drawing.Brushes.Black, r.X + 50, Y, System.Drawing.StringFormat.GenericTypographic);
                }

                Y += 20;
                args.Graphics.DrawString("---------------------------", boldFont, System.Drawing.Brushes.Black, r.X, Y, System.Drawing.StringFormat.GenericTypographic);
                Y += 20;

                args.Graphics.DrawString(Printer.Text, textFont, System.Drawing.Brushes.Black, r.X + 50, Y, System.Drawing.StringFormat.GenericTypographic);
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// A null window is ignored.
        /// </summary>
        public void CloseWindow(Window window)
        {
            if (window != null)
                window.Close();
        }

        /// <summary>
        /// A null window is ignored; otherwise only the window state changes.
        /// </summary>
        public void MinimizedWindow(Window window)
        {
            if (window != null)
                window.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Created by the camera thread, not here. Click_Camera uses its non-null state to tell
        /// whether that thread has already opened a stream.
        /// </summary>
        private VideoCapture cameraLive;
        /// <summary>
        /// The first call starts the camera thread. Later calls set resetCamera so that thread
        /// reopens the stream with the current credentials, address, port and type. The thread is
        /// never stopped.
        /// </summary>
        public void Click_Camera()
        {
            if (cameraLive != null)
            {
                resetCamera = true;
            }

            // threadCamera is the only guard against starting a second capture thread.
            if (threadCamera == null)
            {
                threadCamera = new Thread(UpdateCamera);
                threadCamera.IsBackground = true;
                threadCamera.Start();
            }
        }

        /// <summary>
        /// Endless capture loop for the camera thread. It builds the RTSP URL from the camera
        /// fields and opens it. Every 50 ms it reads a frame, shrinks it to 640 by 360 and
        /// publishes it as CameraImage, so the preview updates at most about 20 times a second.
        /// When resetCamera is set, it releases the capture, reopens with a freshly built URL and
        /// then clears the flag.
        /// </summary>
        private void UpdateCamera()
        {
            Mat imageFrame = new OpenCvSharp.Mat();

            cameraLive = new VideoCapture();

            string uriString = "rtsp://" + CameraUsername + ":" + CameraPassword + "@" + CameraIp + ":" + (string.IsNullOrEmpty(CameraPort) ? "554" : CameraPort) + (Camera.SelectedType.Equals("IDIS") ? "/trackID=1" : "/cam/realmonitor?channel=1&subtype=1");

            cameraLive.Open(uriString, VideoCaptureAPIs.ANY);
            while (true)
            {
                try
                {
                    // resetCamera is written by Click_Camera on the UI thread and read here. It is
                    // cleared only after the reopen call has returned.
                    if (resetCamera)
                    {
                        cameraLive.Release();

                        uriString = "rtsp://" + CameraUsername + ":" + CameraPassword + "@" + CameraIp + ":" + (string.IsNullOrEmpty(CameraPort) ? "554" : CameraPort) + (Camera.SelectedType.Equals("IDIS") ? "/trackID=1" : "/cam/realmonitor?channel=1&subtype=1");

                        cameraLive.Open(uriString, VideoCaptureAPIs.ANY);
                        resetCamera = false;
                    }
                    // A failed open leaves IsOpened false, so the loop only sleeps until the next
                    // reset.
                    if (cameraLive.IsOpened())
                    {
                        // Grab moves past one frame, and Read then grabs and decodes the next one,
                        // so each pass consumes two frames from the stream.
                        cameraLive.Grab();
                        cameraLive.Read(imageFrame);

                        if (!imageFrame.Empty())
                        {
                            // The clone is resized in place and encoded to an image stream that
                            // Bitmap decodes. The using statement disposes the clone, while
                            // imageFrame is reused for the next read.
                            using var frame = imageFrame.Clone();
                            Cv2.Resize(frame, frame, new Size(640, 360));

                            CameraImage = new Bitmap(frame.ToMemoryStream());
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // The sleep is in finally, so errors and empty frames still wait 50 ms instead
                    // of spinning.
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Bindable signal state in which each property is a brush: Green means on or active, and
        /// Red means off. The two background loops and IOCardOutputSignal all write these
        /// properties, and the toggles compare against the colour itself, so the brush is the only
        /// record of each output's state.
        /// </summary>
        public class IOCard : ViewModelBase
        {
            private IBrush _OHLS;

            private IBrush _Traffic;

            private IBrush _Barrier;

            private IBrush _Violation;

            public IBrush OHLS
            {
                get => _OHLS;
                set => this.RaiseAndSetIfChanged(ref _OHLS, value);
            }

            public IBrush Traffic
            {
                get => _Traffic;
                set => this.RaiseAndSetIfChanged(ref _Traffic, value);
            }

            public IBrush Barrier
            {
                get => _Barrier;
                set => this.RaiseAndSetIfChanged(ref _Barrier, value);
            }

            public IBrush Violation
            {
                get => _Violation;
                set => this.RaiseAndSetIfChanged(ref _Violation, value);
            }

            /// <summary>
            /// Null until Click_IOAutomaticMode first runs; only true enables toggling.
            /// </summary>
            private bool? _IOAutomaticMode;

            public bool? IOAutomaticMode
            {
                get => _IOAutomaticMode;
                set => this.RaiseAndSetIfChanged(ref _IOAutomaticMode, value);
            }

            private IBrush _IR;

            public IBrush IR
            {
                get => _IR;
                set => this.RaiseAndSetIfChanged(ref _IR, value);
            }

            private IBrush _Entry;

            public IBrush Entry
            {
                get => _Entry;
                set => this.RaiseAndSetIfChanged(ref _Entry, value);
            }

            private IBrush _Exit;

            public IBrush Exit
            {
                get => _Exit;
                set => this.RaiseAndSetIfChanged(ref _Exit, value);
            }

            private IBrush _Axle1;

            public IBrush Axle1
            {
                get => _Axle1;
                set => this.RaiseAndSetIfChanged(ref _Axle1, value);
            }

            private IBrush _Axle2;

            public IBrush Axle2
            {
                get => _Axle2;
                set => this.RaiseAndSetIfChanged(ref _Axle2, value);
            }

            private IBrush _Dw1;

            public IBrush Dw1
            {
                get => _Dw1;
                set => this.RaiseAndSetIfChanged(ref _Dw1, value);
            }

            private IBrush _Dw2;

            public IBrush Dw2
            {
                get => _Dw2;
                set => this.RaiseAndSetIfChanged(ref _Dw2, value);
            }

            private IBrush _H1;

            public IBrush H1
            {
                get => _H1;
                set => this.RaiseAndSetIfChanged(ref _H1, value);
            }

            private IBrush _H2;

            public IBrush H2
            {
                get => _H2;
                set => this.RaiseAndSetIfChanged(ref _H2, value);
            }

            private IBrush _H3;

            public IBrush H3
            {
                get => _H3;
                set => this.RaiseAndSetIfChanged(ref _H3, value);
            }

            private IBrush _H4;

            public IBrush H4
            {
                get => _H4;
                set => this.RaiseAndSetIfChanged(ref _H4, value);
            }
        }

        /// <summary>
        /// Settings bag shared by all five devices, each of which uses only some of the members.
        /// Click_Ufd reads SelectedPort, Baudrate and Text. Print reads SelectedPort and Text. The
        /// PrintPage handler reads Barcode, BarcodeText and Text.
        /// </summary>
        public class ComPort : ViewModelBase
        {
            private string _Port;

            private string _Baudrate;

            private string _Type;

            private string _Status;

            private bool _Barcode;

            private string _Text;

            private string _BarcodeText;

            private string _SelectedPort;

            private string _SelectedType;

            public string Port { get => _Port; set => this.RaiseAndSetIfChanged(ref _Port, value); }
            /// <summary>
            /// Kept as a string for binding and converted with Convert.ToInt32 in Click_Ufd, where
            /// a non-numeric value throws.
            /// </summary>
            public string Baudrate { get => _Baudrate; set => this.RaiseAndSetIfChanged(ref _Baudrate, value); }
            public string Type { get => _Type; set => this.RaiseAndSetIfChanged(ref _Type, value); }
            public string Status { get => _Status; set => this.RaiseAndSetIfChanged(ref _Status, value); }
            public bool Barcode { get => _Barcode; set => this.RaiseAndSetIfChanged(ref _Barcode, value); }
            public string Text { get => _Text; set => this.RaiseAndSetIfChanged(ref _Text, value); }
            public string BarcodeText { get => _BarcodeText; set => this.RaiseAndSetIfChanged(ref _BarcodeText, value); }

            public string SelectedPort { get => _SelectedPort; set => this.RaiseAndSetIfChanged(ref _SelectedPort, value); }
            public string SelectedType { get => _SelectedType; set => this.RaiseAndSetIfChanged(ref _SelectedType, value); }

            /// <summary>
            /// Plain lists that raise no change notifications, so the constructor fills them before
            /// the view reads them.
            /// </summary>
            public List<string> PortList { get; set; } = new List<string>();
            public List<string> TypeList { get; set; } = new List<string>();
        }

        /// <summary>
        /// Selection and connection string for the database tab; Click_Save derives
        /// ConnectionString from Selected.
        /// </summary>
        public class Database : ViewModelBase
        {
            private string _string;

            public string String { get => _string; set => this.RaiseAndSetIfChanged(ref _string, value); }

            private int _Integer;

            public int Integer { get => _Integer; set => this.RaiseAndSetIfChanged(ref _Integer, value); }

            private bool _Boolean;

            public bool Boolean { get => _Boolean; set => this.RaiseAndSetIfChanged(ref _Boolean, value); }

            private DateTime _Datetime;

            public DateTime Datetime { get => _Datetime; set => this.RaiseAndSetIfChanged(ref _Datetime, value); }

            private byte[] _Byte;

            public byte[] Byte { get => _Byte; set => this.RaiseAndSetIfChanged(ref _Byte, value); }

            private string _Selected;

            public string Selected { get => _Selected; set => this.RaiseAndSetIfChanged(ref _Selected, value); }
            /// <summary>
            /// A plain list like PortList, filled once in the constructor.
            /// </summary>
            public List<string> DbList { get; set; } = new List<string>();
            private string _ConnectionString;

            public string ConnectionString { get => _ConnectionString; set => this.RaiseAndSetIfChanged(ref _ConnectionString, value); }
        }

        #region Collect sdk settings

        private void DisConnect(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser)
        {
        }

        /// <summary>
        /// Held in a field because NETClient.Init receives it, which keeps the delegate referenced
        /// while native code holds the callback.
        /// </summary>
        private fDisConnectCallBack disConnect;

        private fRealDataCallBackEx m_RealDataCallBack;

        private fRealPlayDisConnectCallBack m_RealPlayDisConnectCallBack;

        private fSnapRevCallBack m_SnapRevCallBack;

        private bool m_IsSetCaptureCallBack;

        private IntPtr cameraLoginId;

        private IntPtr realHandle;

        private bool isCameraInitialized;

        private NET_SNAP_PARAMS snap;

        /// <summary>
        /// Cross-thread flag that Click_Camera sets and the camera thread clears after reopening.
        /// </summary>
        private bool resetCamera;

        /// <summary>
        /// Returns fileName joined to the first folder below the drive found in the assembly
        /// location. CodeBase is a file URI, so after GetDirectoryName it reads roughly like
        /// file:\C:\Apps\Utility\bin. The lookbehind stops the e of file: from matching, so the
        /// regex takes C: plus backslashes and the shortest run up to the next backslash, giving
        /// C:\Apps. With no drive letter, as on Linux, the match is empty and fileName comes back
        /// unchanged.
        /// </summary>
        public static string ToApplicationPath(string fileName) /// Root application path
        {
            string getAppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
            Regex driveRegex = new Regex(@"(?<!fil)[A-Za-z]:\\+[\S\s]*?(?=\\+)");
            return Path.Combine(driveRegex.Match(getAppPath).Value, fileName);   // New absolute path where current file exists example D:\xxxx
        }
        #endregion

        #region Callback functions

        private void RealDataCallBack(IntPtr lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, int param, IntPtr dwUser)
        {
        }

        private void RealPlayDisConnectCallBack(IntPtr lOperateHandle, EM_REALPLAY_DISCONNECT_EVENT_TYPE dwEventType, IntPtr param, IntPtr dwUser)
        {
        }

        /// <summary>
        /// Snapshot callback. For encode type 10 only, it copies RevLen bytes from the native
        /// buffer into a managed array and decodes them into CameraImage, replacing whatever frame
        /// the preview last showed. Other encode types are ignored, and decode errors go to the
        /// console with a timestamp.
        /// </summary>
        private void SnapRevCallBack(IntPtr lLoginID, IntPtr pBuf, uint RevLen, uint EncodeType, uint CmdSerial, IntPtr dwUser)
        {
            if (EncodeType == 10)
            {
                try
                {
                    byte[] srcData = new byte[RevLen + 100];
                    // Pass the unmanaged pointer to Copy
                    System.Runtime.InteropServices.Marshal.Copy(pBuf, srcData, 0, (int)RevLen);

                    // The array is 100 bytes longer than the copied data, so this stream ends in
                    // that many zero bytes after the image.
                    var stream = new MemoryStream(srcData);
                    stream.Seek(0, SeekOrigin.Begin);
                    CameraImage = new Bitmap(stream);
                    stream.Close();

                }
                catch (System.Exception ex)
                {
                    Console.WriteLine(DateTime.Now.ToString() + " :: " + ex.Message);
                }
            }
        }

        private static async Task WriteToStream(byte[] data)
        {
            using (MemoryStream m = new MemoryStream())
            {

                try
                {
                    await m.WriteAsync(data, 0, data.Length);
                }
                catch (Exception ee)
                {
                }
            }
        }

        #endregion

        /// <summary>
        /// Picks a connection string from Db.Selected. Mysql gets its own fixed string, Sql Server
        /// and Oracle get null, and any other value keeps the current string.
        /// </summary>
        public void Click_Save()
        {

            Db.ConnectionString = Db.Selected switch
            {
                "Sql Server" => null,
                "Mysql" => "Server=localhost; Port=3306; Database =nhybernatedb; Uid = root; Pwd =<password>;",
                "Oracle" => null,
                _ => Db.ConnectionString,
            };
            // The null-coalescing operator replaces only null, so Sql Server and Oracle end with
            // this fallback string, while an empty string already in ConnectionString survives
            // unchanged.
            Db.ConnectionString = Db.ConnectionString ?? "SERVER=localhost;DATABASE=nhybernatedb;UID=root;PASSWORD=<password>;";
        }
    }
}
