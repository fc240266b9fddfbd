/*
 * Gives list access to Offer items over the holder handed to the base class. Add and Insert share
 * the base InsertImpl, and Add is an insert at position Count.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;Offer&gt;
    /// </summary>

    internal class OfferVector : VectorWrapperReferenceBase<Offer>
    {
        public OfferVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(Offer item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Offer item)
        {
            // Index Count is allowed and appends; anything outside 0..Count throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
