/*
 * Stand-in for the ESC/POS command library's Epson emitter, which can't be had here: the
 * commands of the ESC/POS public command set for what Print() uses.
 */
using System;
using System.Text;
using ESCPOS_NET.Utilities;
using SkiaSharp;

namespace ESCPOS_NET.Emitters
{
    public class EPSON : ICommandEmitter
    {
        private const byte ESC = 0x1B;
        private const byte GS = 0x1D;
        private const byte LF = 0x0A;

        /// <summary>
        /// Decodes an image, scales it down to maxWidth dots, turns its dark pixels into black dots
        /// and answers a raster command (GS v 0) or, when not legacy, a graphics store and print
        /// (GS ( L) in the given colour. HiDPI prints at full density, otherwise at double size.
        /// </summary>
        public byte[] PrintImage(byte[] image, bool isHiDPI, bool isLegacy, int maxWidth, int color)
        {
            using SKBitmap source = SKBitmap.Decode(image) ?? throw new ArgumentException("The image could not be decoded");
            int width = maxWidth > 0 && source.Width > maxWidth ? maxWidth : source.Width;
            int height = Math.Max(1, source.Height * width / source.Width);
            using SKBitmap bitmap = source.Resize(new SKImageInfo(width, height), SKFilterQuality.Medium);
            int widthBytes = (width + 7) / 8;
            byte[] raster = new byte[widthBytes * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    SKColor pixel = bitmap.GetPixel(x, y);
                    if (pixel.Alpha > 127 && pixel.Red * 299 + pixel.Green * 587 + pixel.Blue * 114 < 128000)
                        raster[y * widthBytes + x / 8] |= (byte)(0x80 >> (x % 8));
                }
            }
            byte[] size = { (byte)widthBytes, (byte)(widthBytes >> 8), (byte)height, (byte)(height >> 8) };
            if (isLegacy)
                return ByteSplicer.Combine(new byte[] { GS, (byte)'v', (byte)'0', (byte)(isHiDPI ? 0 : 3) }, size, raster);
            byte scale = (byte)(isHiDPI ? 1 : 2);
            int length = 10 + raster.Length;
            byte[] store = { GS, (byte)'(', (byte)'L', (byte)length, (byte)(length >> 8), 48, 112, 48, scale, scale, (byte)(48 + color), (byte)width, (byte)(width >> 8), (byte)height, (byte)(height >> 8) };
            return ByteSplicer.Combine(store, raster, new byte[] { GS, (byte)'(', (byte)'L', 2, 0, 48, 50 });
        }

        public byte[] CenterAlign() => new byte[] { ESC, (byte)'a', 1 };

        public byte[] LeftAlign() => new byte[] { ESC, (byte)'a', 0 };

        public byte[] SetStyles(PrintStyle style) => new byte[] { ESC, (byte)'!', (byte)style };

        public byte[] Print(string line) => Encoding.Latin1.GetBytes(line);

        public byte[] PrintLine(string line) => ByteSplicer.Combine(Print(line), new byte[] { LF });

        public byte[] RightCharacterSpacing(int spaceCount) => new byte[] { ESC, (byte)' ', (byte)spaceCount };

        public byte[] ReverseMode(bool enable) => new byte[] { GS, (byte)'B', (byte)(enable ? 1 : 0) };

        public byte[] UpsideDownMode(bool enable) => new byte[] { ESC, (byte)'{', (byte)(enable ? 1 : 0) };

        /// <summary>
        /// Selects the model, the module size and the error correction, stores the data in the
        /// symbol area and prints it (GS ( k, functions 165, 167, 169, 180 and 181).
        /// </summary>
        public byte[] PrintQRCode(string data, TwoDimensionCodeType type, Size2DCode size, CorrectionLevel2DCode correction)
        {
            byte[] bytes = Encoding.Latin1.GetBytes(data);
            int length = bytes.Length + 3;
            return ByteSplicer.Combine(
                new byte[] { GS, (byte)'(', (byte)'k', 4, 0, 49, 65, (byte)type, 0 },
                new byte[] { GS, (byte)'(', (byte)'k', 3, 0, 49, 67, (byte)size },
                new byte[] { GS, (byte)'(', (byte)'k', 3, 0, 49, 69, (byte)correction },
                new byte[] { GS, (byte)'(', (byte)'k', (byte)length, (byte)(length >> 8), 49, 80, 48 },
                bytes,
                new byte[] { GS, (byte)'(', (byte)'k', 3, 0, 49, 81, 48 });
        }

        /// <summary>
        /// GS V 66 n: feeds n lines, then cuts leaving one point uncut.
        /// </summary>
        public byte[] PartialCutAfterFeed(int lineCount) => new byte[] { GS, (byte)'V', 66, (byte)lineCount };

        /// <summary>
        /// ESC p 0 t1 t2: a pulse on drawer pin 2, on for 120 ms and off for 240 ms.
        /// </summary>
        public byte[] CashDrawerOpenPin2() => new byte[] { ESC, (byte)'p', 0, 60, 120 };
    }
}
