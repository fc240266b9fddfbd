using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// A native vector field of a struct wrapper seen as a list of T (the licensing wrappers' string, number, date
    /// and record lists); N names the native element type. Reads and writes go through VectorWrapperBase.
    /// </summary>
    internal sealed class ReferenceCollectionProxy<T, N> : VectorWrapperBase<T>
    {
        public ReferenceCollectionProxy(IStructHolder holder) : base(holder) { }

        public override void Add(T item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, T item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
