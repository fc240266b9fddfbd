#pragma warning disable 649
#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 109

using System.Runtime.InteropServices;
using System;
using System.Linq;

using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    #region Structures
    [NativeStructInfo(Id = 816004141u)]
    public partial class ProductWindowShownDataWithTrackingId : ProductWindowShownData, IUnknownStruct
    {
        /// <summary>
        /// Reinterprets this object's native block as this type's layout. Each subclass declares an
        /// accessor with the same name and its own struct type, which hides this one for callers
        /// that hold the derived type.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.ProductWindowShownDataWithTrackingId* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ProductWindowShownDataWithTrackingId*)GetNativeValue(); }
        
        /// <summary>
        /// The bool result is marked to marshal as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The `as` cast also accepts subclasses, so passing a MarketplaceOffersData here
            // compares only the inherited fields and TrackingId.
            ProductWindowShownDataWithTrackingId other = obj as ProductWindowShownDataWithTrackingId;
            if (other == null)
            {
                return false;
            }

            bool result;

            // base.Equals compares the inherited record first; because `&&` short-circuits,
            // TrackingId is read only when the base parts already match.
            if (base.Equals(other) == true && TrackingId == other.TrackingId)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until the comparisons above, which read through native
            // pointers, have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 2326409795u)]
    public partial class MarketplaceOfferData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructor for a record held by holder; the id passed to the base matches the
        /// NativeStructInfo Id above.
        /// </summary>
        internal MarketplaceOfferData(IStructHolder holder) : base(holder, 2326409795) { }

        /// <summary>
        /// Wraps existing native memory at pointer; owner is handed to the base together with it.
        /// </summary>
        internal unsafe MarketplaceOfferData(IStructHolder owner, void* pointer) : base(owner, pointer, 2326409795) { }
        /// <summary>
        /// The protected overloads let a derived type supply its own id in place of this class's.
        /// </summary>
        protected unsafe MarketplaceOfferData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected MarketplaceOfferData(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe protection_statistics.feature_usage.MarketplaceOfferData* ToNativePointer() { return (protection_statistics.feature_usage.MarketplaceOfferData*)GetNativeValue();  }
        public unsafe string ContentID { get {
             // Casts the start of the native struct to a text buffer, so ContentID must be the
             // first native field. new string builds a managed string from the helper's result
             // before the wrapper is released.
             var __value = new string(Helpers.NativeEka.GetEtAsString((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
             GC.KeepAlive(this);
             return __value;} }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MarketplaceOfferData other = obj as MarketplaceOfferData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Fields are compared left to right and evaluation stops at the first mismatch.
            // OfferProductCategoriesList uses SequenceEqual, which is order-sensitive: lists [A,B]
            // and [B,A] are not equal, and two empty lists are equal. If either list is null, it
            // throws ArgumentNullException.
            if (ContentID == other.ContentID && PromoContentID == other.PromoContentID && ProductName == other.ProductName && ProductId == other.ProductId && MyKServiceId == other.MyKServiceId && OfferId == other.OfferId && ProductLicenseStatus == other.ProductLicenseStatus && IsNew == other.IsNew && IsRecommended == other.IsRecommended && OfferProductCategoriesList.SequenceEqual(other.OfferProductCategoriesList))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 2925377614u)]
    public partial class MarketplaceOffersData : ProductWindowShownDataWithTrackingId, IUnknownStruct
    {
        /// <summary>
        /// Hides the accessor inherited from ProductWindowShownDataWithTrackingId with one typed
        /// for this record.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.MarketplaceOffersData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.MarketplaceOffersData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MarketplaceOffersData other = obj as MarketplaceOffersData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // base.Equals chains through ProductWindowShownDataWithTrackingId, so TrackingId and
            // the ProductWindowShownData fields are checked before the list fields.
            // ProductCategoriesList and OfferDetails must match element by element, in the same
            // order.
            if (base.Equals(other) && MarketPlaceSettingsContentID == other.MarketPlaceSettingsContentID && ProductCategoryName == other.ProductCategoryName && ProductCategoriesList.SequenceEqual(other.ProductCategoriesList) && OfferDetails.SequenceEqual(other.OfferDetails))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 2162799675u)]
    public partial class UiStatisticsDataWithTrackingId : UiStatisticsDataWithId, IUnknownStruct
    {
        /// <summary>
        /// Same hiding pattern as the other accessors, applied to the UiStatisticsDataWithId
        /// branch.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.UiStatisticsDataWithTrackingId* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.UiStatisticsDataWithTrackingId*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            UiStatisticsDataWithTrackingId other = obj as UiStatisticsDataWithTrackingId;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Only when base.Equals finds the inherited id fields equal does the TrackingId
            // comparison run.
            if (base.Equals(other) == true && TrackingId == other.TrackingId)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 142653929u)]
    public partial class MarketplaceMessageBoxShownData : UiStatisticsDataWithTrackingId, IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.MarketplaceMessageBoxShownData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.MarketplaceMessageBoxShownData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MarketplaceMessageBoxShownData other = obj as MarketplaceMessageBoxShownData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // OfferDetails is compared with SequenceEqual after the full base chain; a null list
            // on either side throws instead of giving false.
            if (base.Equals(other) && OfferDetails.SequenceEqual(other.OfferDetails))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 2093899075u)]
    public partial class MarketplaceMessageBoxActionData : UiStatisticsDataWithTrackingId, IUnknownStruct
    {
        /// <summary>
        /// Shares its base and its equality rule with MarketplaceMessageBoxShownData, but the `as`
        /// cast keeps the two types from ever comparing equal to each other.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.MarketplaceMessageBoxActionData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.MarketplaceMessageBoxActionData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MarketplaceMessageBoxActionData other = obj as MarketplaceMessageBoxActionData;
            if (other == null)
            {
                return false;
            }

            bool result;

            if (base.Equals(other) && OfferDetails.SequenceEqual(other.OfferDetails))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 274454980u)]
    public partial class MarketplaceBundleOfferData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Same constructor set as MarketplaceOfferData, with this type's own Id passed to
        /// EkaStruct.
        /// </summary>
        internal MarketplaceBundleOfferData(IStructHolder holder) : base(holder, 274454980) { }

        internal unsafe MarketplaceBundleOfferData(IStructHolder owner, void* pointer) : base(owner, pointer, 274454980) { }
        protected unsafe MarketplaceBundleOfferData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected MarketplaceBundleOfferData(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe protection_statistics.feature_usage.MarketplaceBundleOfferData* ToNativePointer() { return (protection_statistics.feature_usage.MarketplaceBundleOfferData*)GetNativeValue();  }
        public unsafe string ContentID { get {
             // Like MarketplaceOfferData.ContentID, this reads a text buffer at offset zero of the
             // native struct.
             var __value = new string(Helpers.NativeEka.GetEtAsString((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
             GC.KeepAlive(this);
             return __value;} }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MarketplaceBundleOfferData other = obj as MarketplaceBundleOfferData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Scalar fields are checked before Offers, so the sequence comparison runs only once
            // they all match.
            if (ContentID == other.ContentID && PromoContentID == other.PromoContentID && IsNew == other.IsNew && OfferShown == other.OfferShown && IsRecommended == other.IsRecommended && Offers.SequenceEqual(other.Offers))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 3076624829u)]
    public partial class MarketplaceBundleOfferActionData : ProductWindowShownDataWithTrackingId, IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.MarketplaceBundleOfferActionData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.MarketplaceBundleOfferActionData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MarketplaceBundleOfferActionData other = obj as MarketplaceBundleOfferActionData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // BundleDetails is one value, not a list, and it is compared through its own Equals
            // override; that call is made on this side's value.
            if (base.Equals(other) == true && BundleDetails.Equals(other.BundleDetails))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    /// <summary>
    /// Adds no compared fields of its own.
    /// </summary>
    [NativeStructInfo(Id = 67074859u)]
    public class FeatureStatusData : UiStatisticsDataWithId, IUnknownStruct
    {
        internal unsafe protection_statistics.feature_usage.FeatureStatusData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.FeatureStatusData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            FeatureStatusData other = obj as FeatureStatusData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Result is base.Equals alone; the type check above is the only other condition.
            if (base.Equals(other))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            // KeepAlive runs on every path that reaches here, whether or not the records matched.
            GC.KeepAlive(this);

            return result;
        }

    }
    #endregion
}
