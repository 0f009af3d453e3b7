using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Utility.Tests
{
    /// <summary>
    /// A pseudo-terminal pair: the program opens SlavePath as its serial port, the test reads what
    /// it sent from the master side.
    /// </summary>
    sealed class PseudoTerminal : IDisposable
    {
        const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800;

        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern nint read(int fd, byte[] buffer, nint count);
        [DllImport("libc")] static extern int close(int fd);

        readonly int master;

        public PseudoTerminal()
        {
            master = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
            grantpt(master);
            unlockpt(master);
            SlavePath = Marshal.PtrToStringAnsi(ptsname(master));
        }

        public string SlavePath { get; }

        /// <summary>
        /// What arrived, once it holds length characters or a second has passed.
        /// </summary>
        public string Read(int length)
        {
            var text = new StringBuilder();
            var buffer = new byte[256];
            var clock = Stopwatch.StartNew();
            while (text.Length < length && clock.ElapsedMilliseconds < 1000)
            {
                nint count = read(master, buffer, buffer.Length);
                if (count > 0)
                    text.Append(Encoding.ASCII.GetString(buffer, 0, (int)count));
                else
                    Thread.Sleep(20);
            }
            return text.ToString();
        }

        public void Dispose()
        {
            close(master);
        }
    }
}
