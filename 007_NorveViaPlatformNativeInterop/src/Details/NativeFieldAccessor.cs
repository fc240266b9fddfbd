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

        // The structs embedded in their owner (a view on the owner's memory at the offset) and the
        // vectors of structs stored at the offset, as NativeFieldAccess reads them.
        public static NorveVia.Platform.NativeInterop.Structs.IP ReadIP(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<NorveVia.Platform.NativeInterop.Structs.IP>(holder, offset, size, field);

        public static NorveVia.Platform.NativeInterop.Structs.IpMask ReadIpMask(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<NorveVia.Platform.NativeInterop.Structs.IpMask>(holder, offset, size, field);

        public static NorveVia.Platform.NativeInterop.Structs.MAC ReadMAC(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStruct<NorveVia.Platform.NativeInterop.Structs.MAC>(holder, offset, size, field);

        public static IExtendedList<NorveVia.Platform.NativeInterop.Structs.IP> ReadIPList(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStructList<NorveVia.Platform.NativeInterop.Structs.IP>(holder, offset, size, field);

        public static IExtendedList<NorveVia.Platform.NativeInterop.Structs.TreeItemInfo> ReadTreeItemInfoList(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStructList<NorveVia.Platform.NativeInterop.Structs.TreeItemInfo>(holder, offset, size, field);

        public static IExtendedList<NorveVia.Platform.NativeInterop.Structs.FwPort> ReadFwPortList(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStructList<NorveVia.Platform.NativeInterop.Structs.FwPort>(holder, offset, size, field);

        public static IExtendedList<NorveVia.Platform.NativeInterop.Structs.FwAddress> ReadFwAddressList(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStructList<NorveVia.Platform.NativeInterop.Structs.FwAddress>(holder, offset, size, field);

        public static IExtendedList<NorveVia.Platform.NativeInterop.Structs.FwMacAddress> ReadFwMacAddressList(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStructList<NorveVia.Platform.NativeInterop.Structs.FwMacAddress>(holder, offset, size, field);

        public static IExtendedList<NorveVia.Platform.NativeInterop.Structs.NetworkAdapterBinding> ReadNetworkAdapterBindingList(IStructHolder holder, ulong offset, ulong size, ulong field)
            => NativeFieldAccess.ReadStructList<NorveVia.Platform.NativeInterop.Structs.NetworkAdapterBinding>(holder, offset, size, field);

        /// <summary>
        /// A pointer field to a serializable of any struct id, as Module1's vmu and vmt read and write it.
        /// </summary>
        public static PragueStruct ReadPragueStruct(IStructHolder holder, ulong offset, ulong size, ulong field)
            => global::Module1.vmu(holder, offset, size, field);

        public static void WritePragueStruct(PragueStruct value, IStructHolder holder, ulong offset, ulong size)
            => global::Module1.vmt(value, holder, offset, size);
    }
}
