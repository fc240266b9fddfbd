/*
 * Wraps a native message-box struct for a marketplace product offer and exposes its fields to
 * managed code. Instances are built over a struct holder, optionally with a raw pointer, and each
 * getter reads the native memory at the time of the call. Equals compares two wrappers field by
 * field and keeps both alive until every native read has finished.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 3769531935u)]
    public partial class MarketplaceProductOfferMessageBox : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Internal constructors pass this type's fixed struct id, the same number as the
        /// NativeStructInfo attribute; the protected overloads let a derived type supply its own
        /// id.
        /// </summary>
        internal MarketplaceProductOfferMessageBox(IStructHolder holder)
            : base(holder, 3769531935u)
        {
        }

        internal unsafe MarketplaceProductOfferMessageBox(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3769531935u)
        {
        }

        protected unsafe MarketplaceProductOfferMessageBox(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected MarketplaceProductOfferMessageBox(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::bl.MarketplaceProductOfferMessageBox* NativePointer()
        {
            return (global::bl.MarketplaceProductOfferMessageBox*)GetNativeValue();
        }

        public unsafe string ContentId
        {
            get
            {
                // Copies the native text into a new managed string, so the returned value does not
                // depend on the native buffer afterwards.
                string result = new string(Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
                // Keeps the wrapper reachable until the copy is done, so it cannot be finalized
                // while its native memory is being read.
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            MarketplaceProductOfferMessageBox other = obj as MarketplaceProductOfferMessageBox;
            if (other == null)
            {
                return false;
            }
            bool result;
            // && stops at the first field that differs and skips the later native reads; the
            // strings compare by ordinal value.
            if (ContentId == other.ContentId && PromoContentId == other.PromoContentId && NotificationContentId == other.NotificationContentId && ProductId == other.ProductId && ProductName == other.ProductName &&
                OfferId == other.OfferId && MyKServiceId == other.MyKServiceId && Settings.Equals(other.Settings) && IsBundle == other.IsBundle)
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
}
