/*
 * Reads the properties of a card or of one of its modules.
 */
using System;

namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
    public sealed unsafe class Property
    {
        private readonly IntPtr handle;

        internal Property(IntPtr owner)
        {
            handle = owner;
        }

        /// <summary>
        /// The property's length in bytes.
        /// </summary>
        public int GetLength(PropertyId id)
        {
            int length;
            BDaqApi.AdxPropertyRead(handle, id, 0, null, out length);
            return length;
        }

        public ErrorCode Get(PropertyId id, out int value)
        {
            int data = 0, length;
            ErrorCode ret = BDaqApi.AdxPropertyRead(handle, id, sizeof(int), &data, out length);
            value = data;
            return ret;
        }

        /// <summary>
        /// Reads count characters of a text property.
        /// </summary>
        public ErrorCode Get(PropertyId id, int count, char[] value)
        {
            int length;
            fixed (char* buffer = value)
                return BDaqApi.AdxPropertyRead(handle, id, Math.Min(count, value.Length) * sizeof(char), buffer, out length);
        }

        public ErrorCode Get(PropertyId id, int count, byte[] value)
        {
            int length;
            fixed (byte* buffer = value)
                return BDaqApi.AdxPropertyRead(handle, id, Math.Min(count, value.Length), buffer, out length);
        }
    }
}
