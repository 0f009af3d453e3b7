using System;
using Avalonia;
using Avalonia.Headless;
using Utility.ViewModels;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(Utility.Tests.Program))]
// The cards, the logs and Device.txt are shared by the whole process: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Utility.Tests
{
    public static class Program
    {
        public static AppBuilder BuildAvaloniaApp()
        {
            return AppBuilder.Configure<App>()
                .UseSkia()
                .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false })
                .WithInterFont();
        }

        /// <summary>
        /// Run alone, the test assembly presses the smart card button once, so that a test can
        /// run it where the loader does not find the reader's library.
        /// </summary>
        public static void Main()
        {
            new MainWindowViewModel().Click_SmartCard();
        }
    }
}
