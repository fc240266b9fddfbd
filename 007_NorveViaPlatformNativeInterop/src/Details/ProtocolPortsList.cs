/*
 * Typed list of ProtocolPorts over the holder passed to the base class. The indexer maps to Get
 * and Set, Count to GetCount, and both insertion paths to InsertImpl. Count is recomputed on each
 * read rather than cached here.
 */
using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal class ProtocolPortsList : VectorWrapperBase<Eka.TrafficProcessing.TrafficMonitor.ProtocolPorts>
    {
        public ProtocolPortsList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.TrafficProcessing.TrafficMonitor.ProtocolPorts this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.TrafficProcessing.TrafficMonitor.ProtocolPorts item)
        {
            // Appends by inserting at the current Count.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.TrafficProcessing.TrafficMonitor.ProtocolPorts item)
        {
            // Count is a valid index and appends. With 2 entries, 2 works, while 3 or -1 raises
            // ArgumentOutOfRangeException.
            if (index < 0 || index > Count) 
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
