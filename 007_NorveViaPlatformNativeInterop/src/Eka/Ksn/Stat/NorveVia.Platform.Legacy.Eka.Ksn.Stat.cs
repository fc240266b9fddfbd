/*
 * Wraps two native records as managed objects over memory reached through GetNativeValue. GuiEvent
 * moves a string between managed code and a native text buffer at its own address through Module1
 * helpers. PurchaseStatistics does the same for a Guid through a native guid layout. Both Equals
 * methods reject null and foreign types, then compare named fields left to right and stop at the
 * first mismatch; ScenarioEvents is compared element by element.
 */
#region Using Directives

using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Linq;

#endregion

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat
{

    [NativeStructInfo(Id = 4284509366)]
    public partial class GuiEvent : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal GuiEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 4284509366)
        {
        }

        internal unsafe GuiEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 4284509366)
        {
        }

        protected unsafe GuiEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected GuiEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksn.stat.GuiEvent* GetNativeStructPointer()
        {
            return (ksn.stat.GuiEvent*)GetNativeValue();
        }

        public unsafe string EventDescription
        {
            get
            {
                // Uses the text buffer layout and its own read helper, not the NativeCharBuffer
                // path used by ServerName and VendorName.
                string result = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)(GetNativeValue())));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Passes the buffer at offset zero and the new string to Module1.WriteNativeText.
                // KeepAlive then holds the wrapper until that call returns.
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)(GetNativeValue()), value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            GuiEvent other = obj as GuiEvent;

            if ((object)other == null)
            {
                return false;
            }

            // The description is compared by string value first, and EventTimestamp is read only
            // when the descriptions match.
            bool result = this.EventDescription == other.EventDescription &&
            this.EventTimestamp == other.EventTimestamp;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 2684204775)]
    public partial class PurchaseStatistics : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal PurchaseStatistics(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2684204775)
        {
        }

        internal unsafe PurchaseStatistics(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2684204775)
        {
        }

        protected unsafe PurchaseStatistics(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PurchaseStatistics(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksn.stat.PurchaseStatistics* GetNativeStructPointer()
        {
            return (ksn.stat.PurchaseStatistics*)GetNativeValue();
        }

        public unsafe global::System.Guid TrackingId
        {
            get
            {
                // Module1.ToManagedGuid converts the guid layout at offset zero to a System.Guid,
                // so the getter returns a value, not a reference into native memory.
                global::System.Guid result = Module1.ToManagedGuid((NativeLayouts.guid_t*)(GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // WriteManagedGuid takes the managed value first and the native destination
                // second, the reverse of the getter's call.
                Module1.WriteManagedGuid(value, (NativeLayouts.guid_t*)(GetNativeValue()));
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PurchaseStatistics other = obj as PurchaseStatistics;

            if ((object)other == null)
            {
                return false;
            }

            // Guid == compares all 128 bits. ScenarioEvents uses SequenceEqual, so its elements
            // must match in count and order. The other ten fields use ==.
            bool result = this.TrackingId == other.TrackingId &&
            this.ScenarioType == other.ScenarioType &&
            this.ActionControlType == other.ActionControlType &&
            this.ScenarioEvents.SequenceEqual(other.ScenarioEvents) &&
            this.ContentType == other.ContentType &&
            this.ContentId == other.ContentId &&
            this.Timestamp == other.Timestamp &&
            this.ApplicationId == other.ApplicationId &&
            this.Localization == other.Localization &&
            this.LicenseId == other.LicenseId &&
            this.PpcsId == other.PpcsId &&
            this.UiTheme == other.UiTheme;
            // Each wrapper is kept reachable until all twelve comparisons have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
