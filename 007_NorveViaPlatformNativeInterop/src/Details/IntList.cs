/*
 * Exposes an IStructHolder vector of int as a list. It keeps the base indexer and Count and adds a
 * linear IndexOf and a range-checked Insert.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class IntList : VectorWrapperBase<int>
    {
        public IntList(IStructHolder holder) : base(holder)
        {
        }

        public override void Add(int item)
        {
            InsertImpl(Count, item);
        }

        public override int IndexOf(int item)
        {
            // Returns the first position equal to item, or -1 after the scan; for 4, 7, 4 and item
            // 4 the answer is 0.
            for (int i = 0, n = Count; i != n; ++i)
            {
                if (this[i] == item)
                {
                    return i;
                }
            }
            System.GC.KeepAlive(this);
            return -1;
        }

        public override void Insert(int index, int item)
        {
            if ((index < 0) || (index > Count))
            {
                throw new System.ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}
