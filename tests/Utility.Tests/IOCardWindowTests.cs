/*
 * Drives the view model's I/O card jobs against two simulated cards. One is the network card (type
 * 2), held in Dio, where a channel reads false while it is on. The other is the lane card (type
 * 1), reached through Card, where a set port bit lights its lamp. Tests set inputs straight on a
 * card and wait with Eventually for the IOStatus lamps to follow, or press outputs and read the
 * channels back.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Avalonia.Media;
using SAGAR.DIO.NETCORE;
using Utility.ViewModels;
using Xunit;

namespace Utility.Tests
{
    /// <summary>
    /// The I/O card's jobs as the window runs them: InitializeIOcard starts the output and input
    /// threads. Each test stops its card again, as the threads live on.
    /// </summary>
    public class IOCardWindowTests
    {
        const string Ip = "127.0.0.1";
        const int Port = 5020;

        /// <summary>
        /// Polls the condition every 20 ms and answers false once the time has passed without it
        /// holding, so a lagging refresh thread does not fail a test.
        /// </summary>
        static bool Eventually(Func<bool> condition, int milliseconds = 1000)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.ElapsedMilliseconds > milliseconds)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// ReadAll answers a copy of the 24 channels only while the card is open; on a closed card
        /// the result is null, so this is called only between open and close.
        /// </summary>
        static bool[] Channels()
        {
            return (bool[])Dio.ReadAll().result;
        }

        [Fact]
        public void NetworkCardOutputsFollowTheButtonsWithoutFlicker()
        {
            var utility = new MainWindowViewModel();
            utility.InitializeIOcard(2, Ip, Port);
            try
            {
                utility.IOCardOutputSignal("OHLS");
                utility.IOCardOutputSignal("Violation");
                // Fifteen polls 100 ms apart: the pressed OHLS lamp must stay green and Traffic
                // red throughout, so any refresh that flips them, even briefly, fails the test.
                for (int poll = 0; poll < 15; poll++)
                {
                    Assert.Same(Brushes.Green, utility.IOStatus.OHLS);
                    Assert.Same(Brushes.Red, utility.IOStatus.Traffic);
                    Thread.Sleep(100);
                }
                // Channels 20 to 23 are port 2, bits 3 to 0, and false means on, so channels 20
                // and 23 are on; pressing OHLS again turns channel 23 back to true.
                Assert.Equal(new[] { false, true, true, false }, Channels()[20..24]);

                utility.IOCardOutputSignal("OHLS");
                Thread.Sleep(300);
                Assert.Same(Brushes.Red, utility.IOStatus.OHLS);
                Assert.True(Channels()[23]);
            }
            finally
            {
                utility.InitializeIOcard(2, Ip, Port, false);
            }
        }

        [Fact]
        public void NetworkCardInputsShowWithinAPoll()
        {
            var utility = new MainWindowViewModel();
            utility.InitializeIOcard(2, Ip, Port);
            try
            {
                // Bit 0 of port 1 is channel 15 and bit 7 is channel 8; switching them on must
                // turn IR and H4 green while Entry stays red.
                Dio.Write(1, 0, true);
                Dio.Write(1, 7, true);
                Assert.True(Eventually(() => utility.IOStatus.IR == Brushes.Green && utility.IOStatus.H4 == Brushes.Green));
                Assert.Same(Brushes.Red, utility.IOStatus.Entry);
                Dio.Write(1, 0, false);
                Dio.Write(1, 7, false);
                Assert.True(Eventually(() => utility.IOStatus.IR == Brushes.Red && utility.IOStatus.H4 == Brushes.Red));
            }
            finally
            {
                utility.InitializeIOcard(2, Ip, Port, false);
            }
        }

        [Fact]
        public void ClosedCardOrBadAddressLeavesTheLampsAlone()
        {
            var utility = new MainWindowViewModel();
            utility.InitializeIOcard(2, Ip, Port);
            utility.InitializeIOcard(2, Ip, Port, false);
            // After the close ReadAll fails, and an unparsable address gives back Dio's own
            // message; OHLS then cannot reach the card, yet its lamp still follows the button
            // while IR stays red.
            Assert.NotEqual(1, Dio.ReadAll().errorCode);

            Assert.Equal("Invalid IP address: no address", utility.InitializeIOcard(2, "no address", Port));
            utility.IOCardOutputSignal("OHLS");
            Assert.NotEqual(1, Dio.Write(1, 0, true).errorCode);
            Thread.Sleep(300);
            Assert.Same(Brushes.Red, utility.IOStatus.IR);
            Assert.Same(Brushes.Green, utility.IOStatus.OHLS);
            utility.InitializeIOcard(2, Ip, Port, false);
        }

        [Fact]
        public void LaneCardInputsShowOnTheLamps()
        {
            var utility = new MainWindowViewModel();
            // Both input ports are cleared before the card opens, so a value left by another test
            // cannot light a lamp.
            Card.SetPort(0, 0);
            Card.SetPort(1, 0);
            utility.InitializeIOcard(1, null, 0);
            try
            {
                Card.SetPort(0, 0x20);
                Card.SetPort(1, 0x40);
                Assert.True(Eventually(() => utility.IOStatus.IR == Brushes.Green && utility.IOStatus.Dw2 == Brushes.Green));
                Assert.Same(Brushes.Red, utility.IOStatus.H1);
                Card.SetPort(0, 0);
                Card.SetPort(1, 0);
                Assert.True(Eventually(() => utility.IOStatus.IR == Brushes.Red && utility.IOStatus.Dw2 == Brushes.Red));
            }
            finally
            {
                utility.InitializeIOcard(0, null, 0);
            }
        }

        [Fact]
        public void LaneCardAutomaticModeCyclesTheOutputs()
        {
            var utility = new MainWindowViewModel();
            // The view model sets the mode to the opposite of what it is handed, so false switches
            // automatic mode on; the cycle must reach Traffic, with port 4 bit 1 set, and later
            // Violation.
            utility.Click_IOAutomaticMode(false);
            Assert.True(utility.IOStatus.IOAutomaticMode);
            utility.InitializeIOcard(1, null, 0);
            try
            {
                Assert.True(Eventually(() => utility.IOStatus.Traffic == Brushes.Green, 3000));
                Assert.True(Card.Bit(4, 1));
                Assert.True(Eventually(() => utility.IOStatus.Violation == Brushes.Green, 5000));
            }
            finally
            {
                utility.Click_IOAutomaticMode(true);
                utility.InitializeIOcard(0, null, 0);
            }
            Assert.False(utility.IOStatus.IOAutomaticMode);
            Assert.True(Card.Bit(4, 3));
        }
    }
}
