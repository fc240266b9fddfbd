/*
 * Wraps one native notification setting and lets managed code read and write its identifier in
 * place. Equals treats two settings as equal when the identifier and six further properties all
 * match. Reads and writes go straight to the native block through GetNativeValue, so changes are
 * visible to any other holder of the same memory.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 39817293u)]
    public partial class NotificationSetting : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// The id passed to the base matches the NativeStructInfo attribute. The protected
        /// constructors pass a caller-supplied id instead.
        /// </summary>
        internal NotificationSetting(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 39817293u) {
        }
        internal unsafe NotificationSetting(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 39817293u) {
        }
        protected unsafe NotificationSetting(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected NotificationSetting(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe bl.NotificationSetting* GetNativePointer() {
            return ((bl.NotificationSetting*)GetNativeValue());
        }
        public unsafe System.UInt32 NotificationId {
            get {
                // Native storage is a signed 32-bit int, and the casts keep its bit pattern in the
                // default unchecked context. For example, 4294967295 is stored as -1 and read back
                // as 4294967295.
                System.Int32 l = *((System.Int32*)GetNativeValue());
                System.GC.KeepAlive(this);
                return (System.UInt32)(l);
            }
            set {
                *(System.Int32*)GetNativeValue() = (System.Int32)value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.NotificationSetting r = obj as NorveVia.Platform.NativeInterop.Eka.Bl.NotificationSetting;
            if (r == null) {
                return false;
            }
            bool result;
            // Properties are compared in this order, and the first mismatch ends the check.
            // NotificationId is read first.
            if (((this.NotificationId == r.NotificationId) && (this.Severity == r.Severity) && (this.Tray == r.Tray) && (this.Mail == r.Mail) && (this.Sound == r.Sound) && (this.Reports == r.Reports) && (this.EventLog == r.EventLog))) {
                result = true;
            }
            else {
                result = false;
            }
            // Keeps both wrappers reachable until all of the property reads above are done.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
