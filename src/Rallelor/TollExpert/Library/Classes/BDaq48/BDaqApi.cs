/*
 * The card driver's C functions, called through P/Invoke. The driver's file name is the one that
 * Utility.Assets.Configuration holds in DllName (libbiodaq.so).
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
    public static unsafe class BDaqApi
    {
        private const string DriverName = "biodaq";

        static BDaqApi()
        {
            NativeLibrary.SetDllImportResolver(typeof(BDaqApi).Assembly, (name, assembly, searchPath) =>
                name == DriverName ? NativeLibrary.Load(new Utility.Assets.Configuration().DllName, assembly, searchPath) : IntPtr.Zero);
        }

        /// <summary>
        /// Gives the device number and description of the index-th installed device; after the
        /// last one the device number is -1.
        /// </summary>
        [DllImport(DriverName)]
        public static extern ErrorCode AdxDeviceGetLinkageInfo(int deviceParent, int index, out int deviceNumber, StringBuilder description, out int descriptionLength);

        [DllImport(DriverName)]
        internal static extern ErrorCode AdxDeviceOpen(int deviceNumber, AccessMode accessMode, out IntPtr device);

        [DllImport(DriverName)]
        internal static extern ErrorCode AdxDeviceClose(IntPtr device);

        [DllImport(DriverName)]
        internal static extern ErrorCode AdxDeviceGetModuleHandle(IntPtr device, ModuleType type, int index, out IntPtr module);

        /// <summary>
        /// Copies at most bufferSize bytes of a property into buffer and gives the property's
        /// whole length in bytes; a null buffer asks for the length alone.
        /// </summary>
        [DllImport(DriverName)]
        internal static extern ErrorCode AdxPropertyRead(IntPtr target, PropertyId id, int bufferSize, void* buffer, out int dataLength);

        [DllImport(DriverName)]
        internal static extern ErrorCode AdxDioReadDoPorts(IntPtr dio, int port, int count, out byte data);

        [DllImport(DriverName)]
        internal static extern ErrorCode AdxDioWriteDoPorts(IntPtr dio, int port, int count, ref byte data);
    }
}
