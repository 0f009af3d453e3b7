/*
 * A module of an opened card, and the digital input/output module, whose ports are read and
 * written a byte at a time.
 */
using System;

namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
    public class BDaqModule
    {
        internal readonly IntPtr handle;

        internal BDaqModule(IntPtr moduleHandle)
        {
            handle = moduleHandle;
            Property = new Property(moduleHandle);
        }

        public Property Property { get; }
    }

    public sealed class BDaqDio : BDaqModule
    {
        internal BDaqDio(IntPtr moduleHandle) : base(moduleHandle)
        {
        }

        public ErrorCode DoRead(int port, out byte data)
        {
            return BDaqApi.AdxDioReadDoPorts(handle, port, 1, out data);
        }

        public ErrorCode DoWrite(int port, byte data)
        {
            return BDaqApi.AdxDioWriteDoPorts(handle, port, 1, ref data);
        }
    }
}
