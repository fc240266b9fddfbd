/*
 * Wraps ReportFile items from an IStructHolder as a list. Element reads and writes go through Get
 * and Set, the size through GetCount, and Add and Insert both through InsertImpl.
 */
using NorveVia.Platform.NativeInterop.Service;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal class ReportFileList : VectorWrapperBase<Eka.ProductPlatform.ErrorReporting.ReportFile>
    {
        public ReportFileList(IStructHolder holder)
            : base(holder)
        {
        }

        public override Eka.ProductPlatform.ErrorReporting.ReportFile this[int index]
        {
            get { return Get(index); }
            set { Set(index, value); }
        }

        public override int Count { get { return GetCount(); } }

        public override void Add(Eka.ProductPlatform.ErrorReporting.ReportFile item)
        {
            // Inserts at position Count, so the file entry is appended after the existing ones.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.ErrorReporting.ReportFile item)
        {
            // Accepts 0 through Count inclusive. With 4 files, 4 appends and 5 throws before
            // anything changes.
            if (index < 0 || index > Count) 
                throw new System.ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}
