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
    }
}
