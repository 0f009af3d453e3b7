/*
 * The ACR122 smart-card reader through its CT-API library, libctacs.so.
 */
using System.Runtime.InteropServices;

namespace ObsaRex.TollExpert.SmartCardReader
{
    public static class acr122
    {
        /// <summary>
        /// Opens card terminal Ctn on port Pn; 0 means the terminal is ready.
        /// </summary>
        [DllImport("libctacs.so")]
        public static extern int CT_init(byte Ctn, ref int Pn);
    }
}
