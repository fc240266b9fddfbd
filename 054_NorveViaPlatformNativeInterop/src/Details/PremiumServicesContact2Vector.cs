/*
 * Lists PremiumServicesContact2 items over the holder given to the base class. Add and Insert both
 * call the base InsertImpl, and Add inserts at position Count so the new item is the last one.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;PremiumServicesContact2&gt;
    /// </summary>

    internal class PremiumServicesContact2Vector : VectorWrapperReferenceBase<PremiumServicesContact2>
    {
        public PremiumServicesContact2Vector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(PremiumServicesContact2 item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, PremiumServicesContact2 item)
        {
            // Count is accepted and appends; with 2 items, index 2 passes and 3 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
