/*
 * Stand-in for SAGAR.DIO.NETCORE, the network DIO card's library, which can't be had here. It
 * simulates one card in memory: 24 channels, 8 to a port, where port p, bit b is channel
 * 8 * p + 7 - b. A channel reads false while it is on and true while it is off. The card must be
 * opened at a valid IP address and port before it is written or read.
 */
using System;
using System.Net;

namespace SAGAR.DIO.NETCORE
{
    public static class Dio
    {
        private const int ChannelCount = 24;
        private const int Success = 1;
        private const int Failure = 0;

        private static readonly object sync = new object();
        private static readonly bool[] channels = NewChannels();
        private static bool isOpen;

        /// <summary>
        /// A call's answer: errorCode is 1 when it worked; result holds what ReadAll read.
        /// </summary>
        public class Perameter
        {
            public int errorCode;
            public string errorDescription;
            public object result;
        }

        private static bool[] NewChannels()
        {
            bool[] offChannels = new bool[ChannelCount];
            Array.Fill(offChannels, true);
            return offChannels;
        }

        private static Perameter Answer(int errorCode, string errorDescription, object result = null)
        {
            return new Perameter { errorCode = errorCode, errorDescription = errorDescription, result = result };
        }

        public static Perameter PortOpen(string ip, int port)
        {
            if (!IPAddress.TryParse(ip, out _))
                return Answer(Failure, "Invalid IP address: " + ip);
            if (port <= IPEndPoint.MinPort || port > IPEndPoint.MaxPort)
                return Answer(Failure, "Invalid port: " + port);
            lock (sync)
                isOpen = true;
            return Answer(Success, "Connected to " + ip + ":" + port);
        }

        public static Perameter PortClose(string ip, int port)
        {
            lock (sync)
                isOpen = false;
            return Answer(Success, "Disconnected from " + ip + ":" + port);
        }

        /// <summary>
        /// Switches the channel of a port's bit on or off.
        /// </summary>
        public static Perameter Write(int port, int bit, bool on)
        {
            int channel = 8 * port + 7 - bit;
            lock (sync)
            {
                if (!isOpen)
                    return Answer(Failure, "The card is not open");
                if (bit < 0 || bit > 7 || channel < 0 || channel >= ChannelCount)
                    return Answer(Failure, "No channel at port " + port + ", bit " + bit);
                channels[channel] = !on;
            }
            return Answer(Success, "OK");
        }

        public static Perameter ReadAll()
        {
            lock (sync)
            {
                if (!isOpen)
                    return Answer(Failure, "The card is not open");
                return Answer(Success, "OK", channels.Clone());
            }
        }
    }
}
