namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Managed list view over a native vector of 32-bit unsigned integers, as UInt64VectorWrapper is
    /// for 64-bit ones.
    /// </summary>
    internal class UIntListView : VectorWrapperBase<uint>
    {
        public UIntListView(IStructHolder holder)
            : base(holder)
        {
        }

        public override void Add(uint item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, uint item)
        {
            if (index < 0 || index > Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}
