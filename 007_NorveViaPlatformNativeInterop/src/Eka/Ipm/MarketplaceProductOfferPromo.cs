/*
 * Wraps the promo variant of a native marketplace product offer, and adds nothing to
 * MarketplaceProductOfferBase beyond its struct id and a typed pointer.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 1892432503u)]
    public class MarketplaceProductOfferPromo : MarketplaceProductOfferBase, IUnknownStruct
    {
        internal unsafe global::ipm.MarketplaceProductOfferPromo* NativePointer()
        {
            return (global::ipm.MarketplaceProductOfferPromo*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An object that is not a MarketplaceProductOfferPromo fails this cast and compares
            // unequal, even if its base fields match.
            MarketplaceProductOfferPromo other = obj as MarketplaceProductOfferPromo;
            if (other == null)
            {
                return false;
            }
            // All field checks come from MarketplaceProductOfferBase.Equals.
            bool result = base.Equals(other);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
