/*
 * Exposes HeuristicInfo items in an IStructHolder through list members. Get, Set and GetCount
 * serve reads, writes and Count, while InsertImpl handles both Add and Insert.
 */
using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal class HeuristicInfoList : VectorWrapperBase<Eka.Sw.HeuristicInfo>
    {
        public HeuristicInfoList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.Sw.HeuristicInfo this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.Sw.HeuristicInfo item)
        {
            // Appends by inserting one past the last index, that is at Count.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Sw.HeuristicInfo item)
        {
            // Valid range is 0 to Count. Values outside it throw before InsertImpl runs.
            if (index < 0 || index > Count) 
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
