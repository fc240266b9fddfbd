// List view over a native vector of PerformanceTools.RemovedFromCategoryInfo records (RemovedFilesData.RemovedByCategoryInfo): items, count and
// changes go through VectorWrapperBase. Written from its callers.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal class RemovedFromCategoryInfoCollection : VectorWrapperBase<global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RemovedFromCategoryInfo>
    {
        public RemovedFromCategoryInfoCollection(IStructHolder holder) : base(holder) { }

        public override void Add(global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RemovedFromCategoryInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, global::NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RemovedFromCategoryInfo item)
        {
            if (index < 0 || index > Count)
                throw new System.ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
