/*
 * An opened card: its number, its properties and its modules.
 */
using System;

namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
    public sealed class BDaqDevice
    {
        private readonly IntPtr handle;

        private BDaqDevice(int deviceNumber, IntPtr deviceHandle)
        {
            DeviceNumber = deviceNumber;
            handle = deviceHandle;
            Property = new Property(deviceHandle);
        }

        public int DeviceNumber { get; }

        public Property Property { get; }

        /// <summary>
        /// Opens a device; on failure the device is null and the error code says why.
        /// </summary>
        public static ErrorCode Open(int deviceNumber, AccessMode accessMode, out BDaqDevice device)
        {
            IntPtr deviceHandle;
            ErrorCode ret = BDaqApi.AdxDeviceOpen(deviceNumber, accessMode, out deviceHandle);
            device = ret == ErrorCode.Success ? new BDaqDevice(deviceNumber, deviceHandle) : null;
            return ret;
        }

        public void Close()
        {
            BDaqApi.AdxDeviceClose(handle);
        }

        /// <summary>
        /// The index-th digital input/output module.
        /// </summary>
        public ErrorCode GetModule(int index, out BDaqDio dio)
        {
            BDaqModule module;
            ErrorCode ret = GetModule(ModuleType.DaqDio, index, out module);
            dio = module as BDaqDio;
            return ret;
        }

        public ErrorCode GetModule(ModuleType type, int index, out BDaqModule module)
        {
            IntPtr moduleHandle;
            ErrorCode ret = BDaqApi.AdxDeviceGetModuleHandle(handle, type, index, out moduleHandle);
            module = ret != ErrorCode.Success ? null : type == ModuleType.DaqDio ? new BDaqDio(moduleHandle) : new BDaqModule(moduleHandle);
            return ret;
        }
    }
}
