namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// The name other generated records give the typed list over a native vector field: the same list as
    /// <see cref="ListSimpleHolder{T}"/>.
    /// </summary>
    internal class EkaList<T> : ListSimpleHolder<T>
    {
        public EkaList(IStructHolder holder) : base(holder)
        {
        }
    }
}
