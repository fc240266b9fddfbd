/*
 * Wraps the promo variant of a native marketplace bundle offer, which adds no fields of its own to
 * MarketplaceBundleProductOfferBase.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    /// <summary>
    /// Unlike its siblings, this class is not partial, so all of its members are declared here.
    /// </summary>
    [NativeStructInfo(Id = 3952329707u)]
    public class MarketplaceBundleProductOfferPromo : MarketplaceBundleProductOfferBase, IUnknownStruct
    {
        internal unsafe global::ipm.MarketplaceBundleProductOfferPromo* NativePointer()
        {
            return (global::ipm.MarketplaceBundleProductOfferPromo*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            MarketplaceBundleProductOfferPromo other = obj as MarketplaceBundleProductOfferPromo;
            if (other == null)
            {
                return false;
            }
            // Equality is the base comparison alone; the cast above only requires that obj also be
            // a promo.
            bool result = base.Equals(other);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
