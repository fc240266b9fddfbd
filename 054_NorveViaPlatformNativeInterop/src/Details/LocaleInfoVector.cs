/*
 * Gives list access to LocaleInfo items over the holder passed to the base. Add and Insert share
 * one route through the base InsertImpl, and Add uses Count as its position.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;LocaleInfo&gt;
    /// </summary>

    internal class LocaleInfoVector : VectorWrapperReferenceBase<LocaleInfo>
    {
        public LocaleInfoVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(LocaleInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, LocaleInfo item)
        {
            // Indexes 0 through Count pass; with 1 item, 0 and 1 are fine and 2 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
