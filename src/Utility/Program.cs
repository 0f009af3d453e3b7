/*
 * Starts the hardware test program: the Avalonia app with ReactiveUI on the classic desktop
 * lifetime.
 */
using System;
using Avalonia;
using Avalonia.ReactiveUI;

namespace Utility
{
    class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
        }

        public static AppBuilder BuildAvaloniaApp()
        {
            return AppBuilder.Configure<App>()
                .UsePlatformDetect()
                .WithInterFont()
                .LogToTrace()
                .UseReactiveUI();
        }
    }
}
