/*
 * Wraps a native notification-settings block with a global enable flag that can be read and
 * written in place. Equals compares two flags, then compares the per-notification collection
 * element by element. Every access goes through GetNativeValue, so values come from the native
 * memory at the moment of the call.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 325168566u)]
    public partial class NotificationSettings : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// The constant passed to the base equals the NativeStructInfo attribute Id. The protected
        /// overloads accept an id from a derived type.
        /// </summary>
        internal NotificationSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 325168566u) {
        }
        internal unsafe NotificationSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 325168566u) {
        }
        protected unsafe NotificationSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected NotificationSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe bl.NotificationSettings* GetNativePointer() {
            return ((bl.NotificationSettings*)GetNativeValue());
        }
        public unsafe bool AreNotificationsEnabled {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                // Reads a single byte at offset zero of the native block. The U1 marshalling
                // attributes keep the bool one byte wide at interop boundaries.
                bool l = *((bool*)GetNativeValue());
                System.GC.KeepAlive(this);
                return (bool)(l);
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                *(bool*)GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.NotificationSettings r = obj as NorveVia.Platform.NativeInterop.Eka.Bl.NotificationSettings;
            if (r == null) {
                return false;
            }
            bool result;
            // SequenceEqual requires the same length and compares elements in order with the
            // default comparer, which calls each element's Equals override. The same settings in a
            // different order therefore compare unequal. SequenceEqual throws
            // ArgumentNullException if either sequence is null.
            if (((this.AreNotificationsEnabled == r.AreNotificationsEnabled) && (this.IsSoundEnabled == r.IsSoundEnabled) && System.Linq.Enumerable.SequenceEqual(this.NotificationSettingsProperty, r.NotificationSettingsProperty))) {
                result = true;
            }
            else {
                result = false;
            }
            // Holds both wrappers alive until the collection comparison has finished reading
            // native memory.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
