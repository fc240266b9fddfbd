namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Typed list over a native vector field reached through the struct holder (the generic form of
    /// the per-type lists such as AgreementList); no items are cached in managed memory.
    /// </summary>
    internal class EkaList<T> : VectorWrapperBase<T>
    {
        public EkaList(IStructHolder holder) : base(holder)
        {
        }

        public override void Add(T item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, T item)
        {
            InsertImpl(index, item);
        }
    }
}
