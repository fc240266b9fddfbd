/*
 * Exposes ReportFile items as a list over the holder handed to the base class. Add and Insert both
 * call the base InsertImpl, and Add passes Count so the item is placed last.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;ReportFile&gt;
    /// </summary>

    internal class ReportFileVector : VectorWrapperReferenceBase<ReportFile>
    {
        public ReportFileVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(ReportFile item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, ReportFile item)
        {
            // Indexes 0 through Count pass; with 3 items, 3 appends and 4 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
