namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The list view over a native vector of string that the generated backup wrappers name: the same
    /// view as StringVectorWrapper, under the name its callers use.
    /// </summary>
    internal class StringListView : StringVectorWrapper
    {
        public StringListView(IStructHolder holder)
            : base(holder)
        {
        }
    }
}
