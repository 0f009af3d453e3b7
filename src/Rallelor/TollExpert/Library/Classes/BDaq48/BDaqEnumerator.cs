/*
 * Walks the installed DAQ devices in linkage order and hands each one to a caller's callback, or
 * only those with a module of a given type. EnumerateModules builds on it to hand over every
 * module of a type on every device. Each device is opened read-only for the callback and closed
 * right after, so a BDaqDevice or BDaqModule in the args is valid only during that call. A
 * callback returns true to go on and false to stop the whole walk.
 */
#define IN_PARA_OUT_PARA
using System;
using System.Text;
using Rallelor.TollExpert.Library.Classes.BDaq48;

namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
    public static class BDaqEnumerator
    {
        public struct EnumDeviceArgs
        {
            public int DeviceNumber;
            public string Description;
            public BDaqDevice Device;
        }

        public delegate bool EnumDeviceDelegate(EnumDeviceArgs args);

        //------------------------------------------

        public struct EnumModuleArgs
        {
            public int DeviceNumber;
            public string Description;
            public BDaqDevice Device;
            public int ModuleIndex;
            public BDaqModule Module;
        }

        public delegate bool EnumModuleDelegate(EnumModuleArgs args);

        /* methods */

        public static void EnumerateDevices(EnumDeviceDelegate enumDevice)
        {
            EnumerateDevices(ModuleType.DaqAny, enumDevice);
        }

        public static void EnumerateDevices(ModuleType typeWanted, EnumDeviceDelegate enumDevice)
        {
            try
            {
                int linkageNum = 0, deviceNumber, deviceDescriptionLen;
                // One buffer is reused for every entry, and its text is copied into
                // args.Description as a new string each time.
                StringBuilder deviceDescription = new StringBuilder(256);
                ErrorCode errorCode;

                bool bContinue = true;

                // DaqAny becomes DaqDevice, which the test below accepts without asking for a
                // module, so every device that opens is passed on.
                if (typeWanted == ModuleType.DaqAny)
                    typeWanted = ModuleType.DaqDevice;

                while (bContinue)
                {
                    // Enumerate the Advantech devices with given traverse style(PnP) in installation order.
                    errorCode = BDaqApi.AdxDeviceGetLinkageInfo(-1, linkageNum++, out deviceNumber, deviceDescription, out deviceDescriptionLen);
                    // The -1 end marker is checked before the error code, so the walk stops there
                    // whatever the code is; a failed entry with any other number is skipped and
                    // the next index is tried.
                    if (deviceNumber == -1) break;	// enumerate devices completed

                    if (errorCode == ErrorCode.Success)
                    {
                        BDaqDevice device;
                        BDaqModule module;

                        // Open this device for configuration.
                        if (BDaqDevice.Open(deviceNumber, AccessMode.ModeRead, out device) == ErrorCode.Success)
                        {
                            bool bEnum = false;

                            // (a) device has a required module
                            if (typeWanted == ModuleType.DaqDevice
                             || device.GetModule(typeWanted, 0, out module) == ErrorCode.Success)
                            {
                                bEnum = true;
                            }

                            // call comparer method
                            if (bEnum)
                            {
                                EnumDeviceArgs args;
                                args.DeviceNumber = deviceNumber;
                                args.Description = deviceDescription.ToString();
                                args.Device = device;

                                try
                                {
                                    bContinue = enumDevice(args);
                                }
                                catch
                                {
                                    // free up before the caller's exception goes on
                                    device.Close();
                                    throw;
                                }
                            }

                            // free up
                            device.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        //------------------------------------------

        public static void EnumerateModules(ModuleType typeWanted, EnumModuleDelegate enumModule)
        {
            try
            {
                // Uses the one-argument overload, so every device that opens is visited and the
                // type filter applies only to modules below.
                EnumerateDevices(delegate(EnumDeviceArgs devArgs)
                    {
                        EnumModuleArgs args;
                        args.DeviceNumber = devArgs.DeviceNumber;
                        args.Description = devArgs.Description;
                        args.Device = devArgs.Device;

                        BDaqModule module;
                        // Module indices run from 0 until GetModule fails, so a device with none
                        // of that type gives no callbacks. A false from enumModule returns false
                        // to EnumerateDevices, which ends the walk over devices as well.
                        for (int idx = 0; ; ++idx)
                        {
                            // Enumerate modules of given device
                            if (devArgs.Device.GetModule(typeWanted, idx, out module) != ErrorCode.Success)
                                break;

                            // call comparer method
                            args.ModuleIndex = idx;
                            args.Module = module;

                            if (!enumModule(args))
                                return false;
                        }
                        return true;
                    }
                );
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
