/*
 * Wraps the native parameters for a purchase action and defines value equality over its seven
 * members. The constructors attach a holder or pointer under the fixed struct id, and
 * GetNativePointer exposes the typed native address internally.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>Action to make a purchase (via browser)</summary>
    [NativeStructInfo(Id = 3064028917)]
    public partial class PurchaseActionParams : EkaStruct, IUnknownStruct
    {
        internal PurchaseActionParams(IStructHolder holder) : base(holder, 3064028917U)
        {
        }

        internal unsafe PurchaseActionParams(IStructHolder owner, void* pointer) : base(owner, pointer, 3064028917U)
        {
        }

        protected unsafe PurchaseActionParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PurchaseActionParams(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed view of the native address for internal interop calls.
        /// </summary>
        internal unsafe bl.PurchaseActionParams* GetNativePointer()
        {
            return (bl.PurchaseActionParams*)GetNativeValue();
        }

        // [-V1001]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as PurchaseActionParams;
            if (it == null)
            {
                return false;
            }
            // Five members are compared with ==, while TargetTierId and LicenseInfo use their own
            // Equals; all seven must match, and comparison stops at the first difference.
            var result = (
                this.ActionType == it.ActionType && 
                this.ActionItem == it.ActionItem && 
                this.TargetTierId.Equals(it.TargetTierId) && 
                this.PriceListId == it.PriceListId && 
                this.SiteId == it.SiteId && 
                this.UrlTemplate == it.UrlTemplate && 
                this.LicenseInfo.Equals(it.LicenseInfo)
            );
            // Keeps both wrappers reachable until all the property reads above have touched native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
