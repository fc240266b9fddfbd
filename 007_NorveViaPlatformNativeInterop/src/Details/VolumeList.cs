/*
 * Wraps Volume items from the holder passed to VectorWrapperBase as a list. The indexer maps to
 * Get and Set, Count to GetCount, and Add and Insert to InsertImpl.
 */
using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal class VolumeList : VectorWrapperBase<Eka.Bl.DriveHealthMonitor.Volume>
    {
        public VolumeList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.Bl.DriveHealthMonitor.Volume this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.Bl.DriveHealthMonitor.Volume item)
        {
            // Appends by inserting at Count, after the last volume.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Bl.DriveHealthMonitor.Volume item)
        {
            // Range is 0 to Count inclusive. With 2 volumes, 2 works and 3 or -1 throws.
            if (index < 0 || index > Count) 
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
