namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The list view over a native vector of byte that the generated backup wrappers name: the same
    /// view as ByteVectorWrapper, under the name its callers use.
    /// </summary>
    internal class ByteListView : ByteVectorWrapper
    {
        public ByteListView(IStructHolder holder)
            : base(holder)
        {
        }
    }
}
