using System;
using System.Text;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop
{
    /// <summary>
    /// The field reads and writes of the generated Prague structs that name this class: offset and
    /// size in bytes of the field's slot in its struct, then the field's number for reads. A number
    /// takes the first bytes of its slot (a slot may be wider than its value); an inline narrow
    /// string fills its slot and ends at the first zero byte.
    /// </summary>
    internal static unsafe partial class NativeInteropDetailsIpcHelpers
    {
        private static byte* Slot(IStructHolder holder, ulong offset, ulong size, ulong valueSize)
        {
            if (size < valueSize)
            {
                throw new ArgumentException($"A value of {valueSize} bytes does not fit a slot of {size} bytes.");
            }
            return (byte*)holder.GetValue() + offset;
        }

        public static uint GetUint32(IStructHolder holder, ulong offset, ulong size, ulong field)
            => *(uint*)Slot(holder, offset, size, 4);

        public static void SetInt32(uint value, IStructHolder holder, ulong offset, ulong size)
            => *(uint*)Slot(holder, offset, size, 4) = value;

        public static string GetString8(IStructHolder holder, ulong offset, ulong size, ulong field)
        {
            var slot = Slot(holder, offset, size, 0);
            var length = 0;
            while ((ulong)length < size && slot[length] != 0)
            {
                length++;
            }
            return Encoding.UTF8.GetString(slot, length);
        }

        public static void SetString8(string value, IStructHolder holder, ulong offset, ulong size)
        {
            var slot = Slot(holder, offset, size, 1);
            var bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
            // The last byte of the slot is kept for the terminating zero.
            var length = Math.Min(bytes.Length, (int)size - 1);
            for (var i = 0; i < (int)size; i++)
            {
                slot[i] = i < length ? bytes[i] : (byte)0;
            }
        }
    }
}
