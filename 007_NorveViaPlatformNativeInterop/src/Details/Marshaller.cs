namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Reads the Prague struct fields of a record by offset, size and field ordinal, as the records of
    /// Structs.cs do (Marshaller.Default.ReadStruct/ReadStructList): the views on the owner's memory
    /// that NativeFieldAccess makes.
    /// </summary>
    internal sealed class Marshaller
    {
        public static readonly Marshaller Default = new Marshaller();

        private Marshaller()
        {
        }

        public T ReadStruct<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStruct<T>(holder, offset, size, field);

        public IExtendedList<T> ReadStructList<T>(IStructHolder holder, ulong offset, ulong size, ulong field) where T : PragueStruct
            => NativeFieldAccess.ReadStructList<T>(holder, offset, size, field);

        // The plain fields of the records moved out of Structs.cs (Structs.BL.cs); the text fields are
        // the 16-byte native string slots that NativeFieldAccess reads and writes.
        public bool ReadBool(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadBool(holder, offset, size, field);

        public void WriteBool(bool value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteBool(value, holder, offset, size);

        public ushort ReadUInt16(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccessor.ReadUInt16(holder, offset, size, field);

        public void WriteUInt16(ushort value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccessor.WriteUInt16(value, holder, offset, size);

        public uint ReadUInt32(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadUInt32(holder, offset, size, field);

        public void WriteUInt32(uint value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteUInt32(value, holder, offset, size);

        public string ReadStringBSTR(IStructHolder holder, ulong offset, ulong size, ulong field) => NativeFieldAccess.ReadString(holder, offset, size, field);

        public void WriteStringBSTR(string value, IStructHolder holder, ulong offset, ulong size) => NativeFieldAccess.WriteString(value, holder, offset, size);
    }
}
