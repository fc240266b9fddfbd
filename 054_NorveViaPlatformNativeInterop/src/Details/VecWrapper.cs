using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector of a native record, read through the managed record type; the second type
    /// argument names the native element.
    /// </summary>
    internal sealed class VecWrapper<ManagedType, NativeType> : VectorWrapperReferenceBase<ManagedType>
    {
        public VecWrapper(IStructHolder holder)
            : base(holder)
        {
        }

        public override void Add(ManagedType item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, ManagedType item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
    }
}
