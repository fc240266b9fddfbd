/*
 * Lists OfferOption items over the holder passed to the base. Add and Insert both end in the base
 * InsertImpl, and Add passes Count so the item lands last.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;OfferOption&gt;
    /// </summary>

    internal class OfferOptionVector : VectorWrapperReferenceBase<OfferOption>
    {
        public OfferOptionVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(OfferOption item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, OfferOption item)
        {
            // Accepted indexes run from 0 to Count; with 3 items, 3 appends and 4 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
