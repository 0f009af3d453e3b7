/*
 * Drives MainWindowViewModel's printer panel. Click_Printer writes the receipt's raw bytes to the
 * file named by SelectedPort, which the test reads back as Latin1 text, and a port that cannot be
 * opened shows up in AppMessage. printDocument1_PrintPage draws the ticket onto a bitmap, and
 * Inked looks for dark pixels in bands of rows.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using Utility.ViewModels;
using Xunit;

namespace Utility.Tests
{
    public class PrinterTests
    {
        [Theory]
        [InlineData("Lane 4 ticket", true)]
        [InlineData("#", false)]
        public void ReceiptIsWrittenToThePrinterFile(string text, bool printed)
        {
            // A temporary file stands as the port, so every byte sent can be read back.
            string port = Path.GetTempFileName();
            var utility = new MainWindowViewModel();
            utility.Printer.SelectedPort = port;
            utility.Printer.Text = text;

            utility.Click_Printer();

            // Latin1 maps each byte to one char, so string offsets equal byte offsets.
            string receipt = Encoding.Latin1.GetString(File.ReadAllBytes(port));
            // Q.png is 96 dots square: 12 bytes a row, 96 rows, some of them black.
            Assert.StartsWith("\u001Dv0\u0000\u000C\u0000\u0060\u0000", receipt);
            // The image data starts after the 8-byte header and spans 12 × 96 = 1152 bytes.
            Assert.Contains(receipt.Substring(8, 12 * 96), dots => dots != '\0');
            Assert.Contains("\u001B!\u0008Plaza name\nPlaza address - name\n", receipt);
            // Text "Lane 4 ticket" is printed, but "#" is left out.
            Assert.Equal(printed, receipt.Contains(text + "\n"));
            Assert.Contains("\u001B!\u0001Font B:", receipt);
            Assert.Contains("\u001B!\u00B9All Styles:", receipt);
            Assert.Contains("\u001D(k\u0010\u0000" + "1P0IN76580OUT908\u001D(k\u0003\u0000" + "1Q0", receipt);
            Assert.EndsWith("\u001DVB\u0005\u001Bp\u0000\u003C\u0078\u001Bp\u0000\u003C\u0078", receipt);
            Assert.Contains("\"IsPrinterOnline\":true", utility.AppMessage);
        }

        [Fact]
        public void PortThatCannotBeOpenedShowsItsError()
        {
            var utility = new MainWindowViewModel();
            utility.Printer.SelectedPort = "/no/such/folder/lp0";

            utility.Click_Printer();

            Assert.Contains("/no/such/folder/lp0", utility.AppMessage);
        }

        /// <summary>
        /// Reports whether any pixel in rows top up to, but not including, bottom has brightness
        /// below 0.5.
        /// </summary>
        static bool Inked(Bitmap page, int top, int bottom)
        {
            for (int y = top; y < bottom; y++)
                for (int x = 0; x < page.Width; x++)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                        return true;
            return false;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TicketPageDrawsTheBarcodeLineAndTheText(bool barcode)
        {
            var utility = new MainWindowViewModel();
            utility.Printer.Text = "Paid";
            utility.Printer.Barcode = barcode;
            utility.Printer.BarcodeText = "202612180001";
            // A white 300 by 130 page is drawn on with a null sender.
            using var page = new Bitmap(300, 130);
            using var graphics = Graphics.FromImage(page);
            graphics.Clear(Color.White);
            var bounds = new Rectangle(0, 0, 300, 130);

            utility.printDocument1_PrintPage(null, new PrintPageEventArgs(graphics, bounds, bounds, null));

            // The text stands 40 dots down, or 90 below the barcode's two lines.
            Assert.True(Inked(page, barcode ? 90 : 40, barcode ? 106 : 56));
            // Rows from 90 down are inked only when the barcode is on.
            Assert.Equal(barcode, Inked(page, 90, 130));
        }
    }
}
