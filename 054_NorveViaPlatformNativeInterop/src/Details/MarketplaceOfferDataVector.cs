/*
 * Gives list access to MarketplaceOfferData items over the holder passed to the base. Add and
 * Insert both call the base InsertImpl, and Add uses Count as the position so the item goes to the
 * end.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// std::vector&lt;MarketplaceOfferData&gt;
    /// </summary>

    internal class MarketplaceOfferDataVector : VectorWrapperReferenceBase<MarketplaceOfferData>
    {
        public MarketplaceOfferDataVector(IStructHolder holder)
            : base(holder)
        {
        }

        #region IList<T> methods

        public override void Add(MarketplaceOfferData item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, MarketplaceOfferData item)
        {
            // Only 0 through Count pass, checked before any insert, so a rejected call changes
            // nothing here.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            InsertImpl(index, item);
        }
        #endregion
    }
}
