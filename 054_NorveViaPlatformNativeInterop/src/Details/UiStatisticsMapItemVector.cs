/*
 * Gives list access to UiStatisticsMapItem items over the holder passed to the base. Add and
 * Insert both end in the base InsertImpl, and Add inserts at position Count.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;UiStatisticsMapItem&gt;
    /// </summary>

    internal class UiStatisticsMapItemVector : VectorWrapperReferenceBase<UiStatisticsMapItem>
    {
        public UiStatisticsMapItemVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(UiStatisticsMapItem item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, UiStatisticsMapItem item)
        {
            // The range is 0 through Count inclusive; an empty vector accepts only 0.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
