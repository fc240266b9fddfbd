/*
 * Typed list over Notification items held by an IStructHolder. The indexer uses Get and Set, and
 * Count calls GetCount on each read. Both Add and Insert end in the base's InsertImpl.
 */
using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal class NotificationList2 : VectorWrapperBase<Eka.Bl.NotificationCenter.Notification>
    {
        public NotificationList2(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.Bl.NotificationCenter.Notification this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.Bl.NotificationCenter.Notification item)
        {
            // Appends by inserting at Count, so the notification becomes the last element.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Bl.NotificationCenter.Notification item)
        {
            // Count is an accepted index and appends. Any negative value, or a value above Count,
            // throws before insertion.
            if (index < 0 || index > Count) 
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
