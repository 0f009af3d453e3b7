/*
 * Stand-in for the ESC/POS command library's emitter contract, which can't be had here: each call
 * answers the command bytes for what it names.
 */
using System;

namespace ESCPOS_NET.Emitters
{
    /// <summary>
    /// The bits of ESC ! n.
    /// </summary>
    [Flags]
    public enum PrintStyle
    {
        None = 0,
        FontB = 1,
        Bold = 8,
        DoubleHeight = 16,
        DoubleWidth = 32,
        Underline = 128
    }

    public enum TwoDimensionCodeType
    {
        QRCODE_MODEL2 = 50
    }

    /// <summary>
    /// The module size in dots.
    /// </summary>
    public enum Size2DCode
    {
        NORMAL = 3
    }

    public enum CorrectionLevel2DCode
    {
        PERCENT_7 = 48
    }

    public interface ICommandEmitter
    {
        byte[] PrintImage(byte[] image, bool isHiDPI, bool isLegacy, int maxWidth, int color);
        byte[] CenterAlign();
        byte[] LeftAlign();
        byte[] SetStyles(PrintStyle style);
        byte[] Print(string line);
        byte[] PrintLine(string line);
        byte[] RightCharacterSpacing(int spaceCount);
        byte[] ReverseMode(bool enable);
        byte[] UpsideDownMode(bool enable);
        byte[] PrintQRCode(string data, TwoDimensionCodeType type, Size2DCode size, CorrectionLevel2DCode correction);
        byte[] PartialCutAfterFeed(int lineCount);
        byte[] CashDrawerOpenPin2();
    }
}
