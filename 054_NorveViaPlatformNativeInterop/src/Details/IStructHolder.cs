namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Wraps unmanaged structs that allocated in unmanaged memory.
    /// </summary>
    /// <remarks>Restriction that unmanaged memory should be allocated correspond to static_assert that unmanaged structs 
    /// are marked with pragma pack(1).
    /// </remarks>
    public interface IStructHolder : System.IDisposable
    {
        /// <summary>
        /// The pointer refers to unmanaged memory owned by the holder and must not be used after
        /// the holder is disposed.
        /// </summary>
        unsafe void* GetValue();
    }
}
