// The typed list over a native contiguous array that the 054 Ucp.Licensing records (datatypes.cs) read:
// the first type argument names the native element layout, the second its wrapper. Written as the other
// Details lists are (AgreementList.cs): a live view over the native vector, no items cached.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class ContiguousCollection<TNative, T> : VectorWrapperBase<T> where TNative : unmanaged
    {
        public ContiguousCollection(IStructHolder holder) : base(holder)
        {
        }

        public override T this[int index]
        {
            get
            {
                return GetItemOrDispose(index);
            }
            set
            {
                UpdateItem(index, value);
            }
        }

        public override int Count
        {
            get
            {
                return StructHolder.IStructValue_Vector_Size_GetImpl();
            }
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
