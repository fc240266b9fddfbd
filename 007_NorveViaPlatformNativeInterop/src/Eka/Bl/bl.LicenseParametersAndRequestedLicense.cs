/*
 * Three managed views over license-related native structs: a change event compared only by event
 * type, a requested-expiration record with a date and a day count, and a requested-license record
 * that nests an expiration among eleven compared fields. Each class can be built from a holder or
 * from an owner plus a pointer. The internal constructors tag each one with the id from its
 * NativeStructInfo attribute, and a subclass can pass another id through the protected
 * constructors. Getters decode native values on every access instead of caching them, and each
 * ends with GC.KeepAlive so the wrapper outlives its pointer reads.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 43651260u)]
    public partial class LicenseParametersChangedDetailedEvent : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Both internal constructors stamp the attribute's id, 43651260u. The protected ones let a
        /// subclass pass its own id to EkaStruct.
        /// </summary>
        internal LicenseParametersChangedDetailedEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 43651260u)
        {
        }
        internal unsafe LicenseParametersChangedDetailedEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 43651260u)
        {
        }
        protected unsafe LicenseParametersChangedDetailedEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected LicenseParametersChangedDetailedEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.bl.LicenseParametersChangedDetailedEvent* NativeLicenseParametersChangedDetailedEventPointer()
        {
            return (NativeLayouts.bl.LicenseParametersChangedDetailedEvent*)GetNativeValue();
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            LicenseParametersChangedDetailedEvent other = obj as LicenseParametersChangedDetailedEvent;
            if (other == null)
            {
                return false;
            }
            // Two events with the same EventType compare equal even if the rest of their native
            // data differs.
            bool result = (this.EventType == other.EventType);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1904282865u)]
    public partial class RequestedLicenseExpiration : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal RequestedLicenseExpiration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 1904282865u)
        {
        }
        internal unsafe RequestedLicenseExpiration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 1904282865u)
        {
        }
        protected unsafe RequestedLicenseExpiration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected RequestedLicenseExpiration(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        /// <summary>
        /// Unlike the property getters, this accessor calls no GC.KeepAlive. The caller must
        /// therefore keep this wrapper reachable for as long as it uses the returned pointer.
        /// </summary>
        internal unsafe NativeLayouts.bl.RequestedLicenseExpiration* NativeRequestedLicenseExpirationPointer()
        {
            return (NativeLayouts.bl.RequestedLicenseExpiration*)GetNativeValue();
        }
        public unsafe global::System.DateTime ExpirationDate
        {
            get
            {
                // The struct pointer is reinterpreted directly, so the datetime_t is taken from
                // offset zero. It is copied into the local s0 first, and the conversion then works
                // on that copy, not on the live struct.
                datetime_t s0;
                NativeLayouts.bl.RequestedLicenseExpiration* str = (NativeLayouts.bl.RequestedLicenseExpiration*)this.GetNativeValue();
                s0 = *(datetime_t*) str;
                
                // Module1.FromUnixSeconds turns the raw value into a DateTime. DateTime's ==
                // compares ticks only, so in Equals below, two dates with equal ticks but a
                // different Kind still count as equal.
                global::System.DateTime date = Module1.FromUnixSeconds(s0);
                global::System.GC.KeepAlive(this);
                return date;
            }
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            RequestedLicenseExpiration other = obj as RequestedLicenseExpiration;
            if (other == null)
            {
                return false;
            }
            // DaysLeft is compared only after the expiration dates have matched.
            bool result = (this.ExpirationDate == other.ExpirationDate && this.DaysLeft == other.DaysLeft);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2608865811u)]
    public partial class RequestedLicenseInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal RequestedLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 2608865811u)
        {
        }
        internal unsafe RequestedLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 2608865811u)
        {
        }
        protected unsafe RequestedLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected RequestedLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.bl.RequestedLicenseInfo* NativeRequestedLicenseInfoPointer()
        {
            return (NativeLayouts.bl.RequestedLicenseInfo*)GetNativeValue();
        }
        public unsafe global::System.Guid LicenseId
        {
            get
            {
                // The Guid comes from offset zero of the RequestedLicenseInfo layout, because the
                // base pointer is cast to guid_t.
                global::System.Guid g = Module1.ReadGuid(((NativeLayouts.guid_t*) this.GetNativeValue()));
                global::System.GC.KeepAlive(this);
                return g;
            }
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            RequestedLicenseInfo other = obj as RequestedLicenseInfo;
            if (other == null)
            {
                return false;
            }
            // Expiration is compared through object.Equals, which dispatches to the override of
            // its runtime type, so nested expirations match by content rather than by reference.
            // The other ten fields use ==.
            bool result = (this.LicenseId == other.LicenseId && this.Tier == other.Tier && this.LicenseType == other.LicenseType && this.IsActivated == other.IsActivated && this.DeviceLimitations == other.DeviceLimitations && this.DeviceUsage == other.DeviceUsage && this.Expiration.Equals((global::System.Object)other.Expiration) && this.ProductTier == other.ProductTier && this.ProductType == other.ProductType && this.IsAccountBased == other.IsAccountBased && this.IsNoSlots == other.IsNoSlots);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
