/*
 * Checks the camera and smart-card buttons. The camera job runs on its own thread. The smart-card
 * job prints the reader's CT_init code to standard output, and the second test catches that line
 * by swapping Console.Out for a StringWriter. The third test runs the whole program as a child
 * process with the reader's library out of reach.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Utility.ViewModels;
using Xunit;

namespace Utility.Tests
{
    public class CameraAndSmartCardTests
    {
        [Fact]
        public void CameraThreadStartsAndKeepsTrying()
        {
            var utility = new MainWindowViewModel { CameraIp = "127.0.0.1", CameraUsername = "lane", CameraPassword = "secret" };

            utility.Click_Camera();
            Thread.Sleep(1000);

            var field = BindingFlags.NonPublic | BindingFlags.Instance;
            // These private fields are read by reflection a second after the click: the camera
            // must count as initialized, its thread must still be running and no image may have
            // arrived.
            Assert.True((bool)typeof(MainWindowViewModel).GetField("isCameraInitialized", field).GetValue(utility));
            Assert.True(((Thread)typeof(MainWindowViewModel).GetField("threadCamera", field).GetValue(utility)).IsAlive);
            Assert.Null(utility.CameraImage);
        }

        [Fact]
        public void SmartCardPrintsTheReadersReturnCode()
        {
            var console = new StringWriter();
            var standardOutput = System.Console.Out;
            System.Console.SetOut(console);
            try
            {
                new MainWindowViewModel().Click_SmartCard();
            }
            finally
            {
                System.Console.SetOut(standardOutput);
            }
            Assert.Equal("returned Code: 0", console.ToString().Trim());
        }

        [Fact]
        public void SmartCardWithoutTheReadersLibraryPrintsTheLoadersMessage()
        {
            var start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location) { RedirectStandardOutput = true };
            // Removing LD_LIBRARY_PATH keeps the loader from finding libctacs.so through it, so
            // the program must report the load failure instead of a return code and still exit
            // with 0.
            start.Environment.Remove("LD_LIBRARY_PATH");
            using var alone = Process.Start(start);
            string output = alone.StandardOutput.ReadToEnd();
            alone.WaitForExit();

            Assert.Equal(0, alone.ExitCode);
            Assert.Contains("libctacs.so", output);
            Assert.DoesNotContain("returned Code", output);
        }
    }
}
