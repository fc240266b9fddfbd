using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Reads and writes the fields of a native Prague struct in the memory its holder gives: each
    /// field lies at a byte offset from the start of the struct and takes size bytes. The last
    /// argument of the reads is the field's number in its struct; the value is read the same way
    /// for every number.
    /// </summary>
    internal static unsafe class NativeFieldAccessor
    {
        private static byte* Field(IStructHolder holder, ulong offset, ulong size, ulong expectedSize)
        {
            if (size != expectedSize)
            {
                throw new ArgumentException($"A field of {expectedSize} bytes is read as {size} bytes.");
            }
            return (byte*)holder.GetValue() + offset;
        }

        public static byte ReadByte(IStructHolder holder, ulong offset, ulong size, ulong field)
            => *Field(holder, offset, size, 1);

        public static void WriteByte(byte value, IStructHolder holder, ulong offset, ulong size)
            => *Field(holder, offset, size, 1) = value;

        public static ushort ReadUInt16(IStructHolder holder, ulong offset, ulong size, ulong field)
            => *(ushort*)Field(holder, offset, size, 2);

        public static void WriteUInt16(ushort value, IStructHolder holder, ulong offset, ulong size)
            => *(ushort*)Field(holder, offset, size, 2) = value;

        public static uint ReadUInt32(IStructHolder holder, ulong offset, ulong size, ulong field)
            => *(uint*)Field(holder, offset, size, 4);

        public static void WriteUInt32(uint value, IStructHolder holder, ulong offset, ulong size)
            => *(uint*)Field(holder, offset, size, 4) = value;

        public static ulong ReadUInt64(IStructHolder holder, ulong offset, ulong size, ulong field)
            => *(ulong*)Field(holder, offset, size, 8);

        public static void WriteUInt64(ulong value, IStructHolder holder, ulong offset, ulong size)
            => *(ulong*)Field(holder, offset, size, 8) = value;

        /// <summary>
        /// A string field is a native string object of the product's runtime.
        /// </summary>
        public static string ReadString(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativePragueString.Read(Field(holder, offset, size, size));

        public static void WriteString(string value, IStructHolder holder, ulong offset, ulong size)
            => NativePragueString.Write(value, Field(holder, offset, size, size));
    }
}
