/*
 * Exposes the RemovedFeature vector of an IStructHolder as a list. It adds an IndexOf that scans
 * from the front using the base-delegated indexer.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class RemovedFeatureList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.RemovedFeature>
    {
        public RemovedFeatureList(IStructHolder holder) : base(holder)
        {
        }

        public override NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.RemovedFeature this[int index]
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

        public override void Add(NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.RemovedFeature item)
        {
            InsertImpl(Count, item);
        }

        public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.RemovedFeature item)
        {
            // n holds Count from the start of the loop. Each element is read through the indexer
            // and compared with ==, so the first match wins.
            for (int i = 0, n = Count; i != n; ++i)
            {
                if (this[i] == item)
                {
                    return i;
                }
            }
            // Keeps the wrapper reachable until the whole scan is done; -1 then reports no match.
            System.GC.KeepAlive(this);
            return -1;
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.RemovedFeature item)
        {
            // Accepts 0 to Count inclusive; index Count appends.
            if ((index < 0) || (index > Count))
            {
                throw new System.ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}
