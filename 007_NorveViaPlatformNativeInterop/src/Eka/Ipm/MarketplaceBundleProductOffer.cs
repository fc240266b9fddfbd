/*
 * Wraps a native bundle product offer that adds a list of Offers to
 * MarketplaceBundleProductOfferBase, and compares two such offers by value.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 2157348715u)]
    public partial class MarketplaceBundleProductOffer : MarketplaceBundleProductOfferBase, IUnknownStruct
    {
        internal unsafe global::ipm.MarketplaceBundleProductOffer* NativePointer()
        {
            return (global::ipm.MarketplaceBundleProductOffer*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            MarketplaceBundleProductOffer other = obj as MarketplaceBundleProductOffer;
            if (other == null)
            {
                return false;
            }
            bool result;
            // SequenceEqual needs the same count and each element equal in the same order, so
            // offers [A, B] and [B, A] differ; it runs only after the base fields match.
            if (base.Equals(other) && Offers.SequenceEqual(other.Offers))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeping both wrappers alive covers the native reads made by base.Equals and by the
            // Offers lists.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
