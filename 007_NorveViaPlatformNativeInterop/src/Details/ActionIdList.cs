/*
 * Gives list access to ActionId values held by the holder passed to VectorWrapperBase. Reads,
 * writes and Count go to the base's Get, Set and GetCount. Add and Insert both end in InsertImpl.
 */
using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal class ActionIdList : VectorWrapperBase<Eka.Bl.NotificationCenter.ActionId>
    {
        public ActionIdList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.Bl.NotificationCenter.ActionId this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.Bl.NotificationCenter.ActionId item)
        {
            InsertImpl(Count, item);
        }

        public override int IndexOf(Eka.Bl.NotificationCenter.ActionId item)
        {
            // Scans from index 0 using the element type's == operator and returns the first match.
            // Returns -1 when nothing matches or the list is empty. Count is re-read on every
            // pass.
            for (var i = 0; i < Count; ++i)
                if (this[i] == item) 
                    return i;
            return -1;
        }

        public override void Insert(int index, Eka.Bl.NotificationCenter.ActionId item)
        {
            // Count itself is a valid index and appends. With 3 items, index 3 adds a fourth,
            // while 4 or -1 throws.
            if (index < 0 || index > Count) 
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
