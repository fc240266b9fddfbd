/*
 * Wraps a native key_info_t. KeyVersion is a read-write view of the struct's first 32 bits. Equals
 * decides whether two keys match by walking a long list of properties in a fixed order. Scalar and
 * text properties use ==, nested values use their own Equals, and list or byte data such as
 * LicensedObjectList, ComponentFunctionalityList, TicketHeaderPkcs7 and Image use SequenceEqual.
 * CheckInfoT builds one of these on its own address and compares it inside its own Equals.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 1443352229)]
    public partial class KeyInfoT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the id from the NativeStructInfo attribute to the base; both must stay the same
        /// number.
        /// </summary>
        internal KeyInfoT(IStructHolder holder)
            : base(holder, 1443352229)
        {
        }

        unsafe internal KeyInfoT(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1443352229)
        {
        }

        protected unsafe KeyInfoT(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected unsafe KeyInfoT(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        unsafe internal kes_platform.licensing.key_info_t* AsNativePointer()
        {
            return (kes_platform.licensing.key_info_t*)(GetNativeValue());
        }

        public unsafe UInt32 KeyVersion {
            get {
                // Key version sits at offset zero. The int read keeps its bit pattern when cast to
                // UInt32, so -1 is returned as 4294967295.
                int l = *(int*)(GetNativeValue());
                GC.KeepAlive(this);
                return (UInt32)(l);
            }
            // The setter reverses the cast, so any UInt32 round-trips through the native int
            // unchanged.
            set {
                *(int*)(GetNativeValue()) = (int)(value);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            KeyInfoT other = obj as KeyInfoT;
            if (other == null) {
                return false;
            }
            bool retval;
            // Because && short-circuits, a KeyVersion mismatch returns false without reading the
            // rest. Each SequenceEqual runs only after every earlier check has passed, and it
            // stops at the first unequal element.
            if (KeyVersion == other.KeyVersion && CreateDate == other.CreateDate && Id.Equals(other.Id) && ActivationCode == other.ActivationCode && Type == other.Type && LifeSpan == other.LifeSpan && ExpirationDate == other.ExpirationDate && LicenseCount == other.LicenseCount && ProductName == other.ProductName && AppId == other.AppId && ProductId == other.ProductId && ProductVersion == other.ProductVersion && LicensedObjectList.SequenceEqual(other.LicensedObjectList) && LicenseInfo == other.LicenseInfo && SupportInfo == other.SupportInfo && MarketSector == other.MarketSector && ComponentFunctionalityList.SequenceEqual(other.ComponentFunctionalityList) && CustomerInfo == other.CustomerInfo && SubscriptionInfo.Equals(other.SubscriptionInfo) && TicketExpirationFunctionality == other.TicketExpirationFunctionality && LicenseExpirationFunctionality == other.LicenseExpirationFunctionality && CustomerInfoDetailed.Equals(other.CustomerInfoDetailed) && Description == other.Description && HasSupport == other.HasSupport && PlPosName == other.PlPosName && PlPos == other.PlPos && IsUpgrade == other.IsUpgrade && CompanyName == other.CompanyName && RequestGuid == other.RequestGuid && ParentGuid == other.ParentGuid && SalesChannel == other.SalesChannel && PartnerId == other.PartnerId && PartnerName == other.PartnerName && ParentSerNum.Equals(other.ParentSerNum) && Category == other.Category && PositionCode == other.PositionCode && PurchaseOrder == other.PurchaseOrder && AdditionalInfo.Equals(other.AdditionalInfo) && TicketHeaderJson == other.TicketHeaderJson && TicketHeaderPkcs7.SequenceEqual(other.TicketHeaderPkcs7) && Image.SequenceEqual(other.Image)) {
                retval = true;
            } else {
                retval = false;
            }
            // Keeps both wrappers reachable until all the native reads above have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retval;
        }
    }
}
