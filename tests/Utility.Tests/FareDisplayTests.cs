/*
 * Checks how the fare display button frames text for each display type and sends it over a serial
 * port. Each test gives a pseudo-terminal's slave path as the port, clicks Click_Ufd, and compares
 * the bytes that reach the terminal and the AppMessage that is set with what the display type
 * needs.
 */
using Utility.ViewModels;
using Xunit;

namespace Utility.Tests
{
    public class FareDisplayTests
    {
        /// <summary>
        /// For RalleLor_Traffic a clear command comes first, then each part split at ~ on its own
        /// row, 0 and then 9, while the text |C|6| goes out alone without a second clear.
        /// RalleLor_Normal keeps the ~ inside one frame, and any other type gets the bare text plus
        /// CR LF.
        /// </summary>
        [Theory]
        [InlineData("RalleLor_Traffic", "Welcome", "|C|6|\r\n|C|4|1|0-0-Welcome|1|8|\r\n")]
        [InlineData("RalleLor_Traffic", "Rs 40~Paid", "|C|6|\r\n|C|4|1|0-0-Rs 40|1|8|\r\n|C|4|1|0-9-Paid|1|8|\r\n")]
        [InlineData("RalleLor_Traffic", "|C|6|", "|C|6|\r\n")]
        [InlineData("RalleLor_Normal", "Welcome", "|C|4|3|Welcome~|7|1|\r\n")]
        [InlineData("RalleLor_Normal", "Rs 40~Paid", "|C|4|3|Rs 40~Paid|7|1|\r\n")]
        [InlineData("Other", "Welcome", "Welcome\r\n")]
        public void TextIsFramedForTheDisplayType(string type, string text, string sent)
        {
            using var display = new PseudoTerminal();
            var utility = new MainWindowViewModel();
            utility.Ufd.SelectedPort = display.SlavePath;
            utility.Ufd.SelectedType = type;
            utility.Ufd.Baudrate = "9600";
            utility.Ufd.Text = text;

            utility.Click_Ufd();

            Assert.Equal(sent, display.Read(sent.Length));
            Assert.Equal(text + "\r", utility.AppMessage);
        }

        [Fact]
        public void AnotherPortGetsTheNextText()
        {
            using var first = new PseudoTerminal();
            using var second = new PseudoTerminal();
            var utility = new MainWindowViewModel();
            utility.Ufd.SelectedType = "Other";
            utility.Ufd.Baudrate = "9600";
            utility.Ufd.SelectedPort = first.SlavePath;
            utility.Ufd.Text = "one";
            utility.Click_Ufd();
            // Changing SelectedPort between clicks must send the second text to the second
            // terminal only.
            utility.Ufd.SelectedPort = second.SlavePath;
            utility.Ufd.Text = "two";
            utility.Click_Ufd();

            Assert.Equal("one\r\n", first.Read(10));
            Assert.Equal("two\r\n", second.Read(5));
        }

        [Fact]
        public void EmptyBaudRateSendsNothing()
        {
            using var display = new PseudoTerminal();
            var utility = new MainWindowViewModel();
            utility.Ufd.SelectedPort = display.SlavePath;
            utility.Ufd.Baudrate = "";

            utility.Click_Ufd();

            // An empty baud rate stops the send: no message is set and nothing reaches the
            // terminal.
            Assert.Null(utility.AppMessage);
            Assert.Equal("", display.Read(1));
        }
    }
}
