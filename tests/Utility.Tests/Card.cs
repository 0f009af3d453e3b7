using Rallelor.TollExpert.Library.Classes.BDaq48;

namespace Utility.Tests
{
    /// <summary>
    /// Sets and reads the simulated card's ports as the lane's sensors and lamps would.
    /// </summary>
    static class Card
    {
        static BDaqDio Dio()
        {
            BDaqDevice device;
            BDaqDio dio;
            BDaqDevice.Open(0, AccessMode.ModeWriteWithReset, out device);
            device.GetModule(0, out dio);
            return dio;
        }

        public static void SetPort(int port, byte value)
        {
            Dio().DoWrite(port, value);
        }

        public static byte GetPort(int port)
        {
            byte value;
            Dio().DoRead(port, out value);
            return value;
        }

        public static bool Bit(int port, int bit)
        {
            return (GetPort(port) >> bit & 1) == 1;
        }
    }
}
