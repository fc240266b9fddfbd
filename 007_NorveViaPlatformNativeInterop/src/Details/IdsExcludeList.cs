/*
 * Typed list over IDS Exclude entries backed by an IStructHolder. The indexer maps to Get and Set,
 * and Count maps to GetCount, read fresh on every access. Add and Insert both delegate to
 * InsertImpl.
 */
using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal class IdsExcludeList : VectorWrapperBase<Eka.TrafficProcessing.ProductFeatures.Ids.Exclude>
    {
        public IdsExcludeList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.TrafficProcessing.ProductFeatures.Ids.Exclude this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.TrafficProcessing.ProductFeatures.Ids.Exclude item)
        {
            // Inserting at Count places the exclude after every existing one.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.TrafficProcessing.ProductFeatures.Ids.Exclude item)
        {
            // Index equal to Count appends. For example, with 4 excludes, 4 is accepted, while 5
            // or -1 throws ArgumentOutOfRangeException.
            if (index < 0 || index > Count) 
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
