/*
 * Stand-in for the ESC/POS command library's printers and byte helper, which can't be had here:
 * a printer writes command bytes to its stream, and FilePrinter's stream is a device file such as
 * /dev/usb/lp0.
 */
using System.IO;
using System.Linq;
using ESCPOS_NET.Utilities;

namespace ESCPOS_NET.Utilities
{
    public static class ByteSplicer
    {
        public static byte[] Combine(params byte[][] arrays)
        {
            return arrays.Where(array => array != null).SelectMany(array => array).ToArray();
        }
    }
}

namespace ESCPOS_NET
{
    /// <summary>
    /// What a printer object knows of its printer.
    /// </summary>
    public class PrinterStatus
    {
        public string Device { get; set; }
        public bool IsPrinterOnline { get; set; }
        public long BytesWritten { get; set; }
    }

    public abstract class BasePrinter
    {
        private readonly Stream stream;
        private readonly string device;
        private long bytesWritten;

        protected BasePrinter(Stream printerStream, string printerDevice)
        {
            stream = printerStream;
            device = printerDevice;
        }

        public PrinterStatus Status => new PrinterStatus { Device = device, IsPrinterOnline = stream.CanWrite, BytesWritten = bytesWritten };

        public void Write(params byte[][] arrays)
        {
            byte[] data = ByteSplicer.Combine(arrays);
            stream.Write(data, 0, data.Length);
            stream.Flush();
            bytesWritten += data.Length;
        }
    }

    public class FilePrinter : BasePrinter
    {
        /// <summary>
        /// Opens the device file for writing; it must exist unless createIfNotExists is set.
        /// </summary>
        public FilePrinter(string filePath, bool createIfNotExists)
            : base(new FileStream(filePath, createIfNotExists ? FileMode.OpenOrCreate : FileMode.Open, FileAccess.Write), filePath)
        {
        }
    }
}
