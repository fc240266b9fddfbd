/*
 * Wraps DriveSmartAttribute entries from an IStructHolder as a typed list. All element reads,
 * writes and counting go to the base helpers, and insertion is done by InsertImpl.
 */
using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal class DriveSmartAttributeList : VectorWrapperBase<Eka.Bl.DriveHealthMonitor.DriveSmartAttribute>
    {
        public DriveSmartAttributeList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.Bl.DriveHealthMonitor.DriveSmartAttribute this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.Bl.DriveHealthMonitor.DriveSmartAttribute item)
        {
            // Passing Count as the index appends at the end.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Bl.DriveHealthMonitor.DriveSmartAttribute item)
        {
            // Index Count is accepted as an append position. With 3 attributes, index 3 adds a
            // fourth, while 4 is rejected.
            if (index < 0 || index > Count) 
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
