/*
 * Wraps a native touch event whose first member is a touch position. That position is exposed as a
 * nested wrapper over the same memory rather than as a copy. Equals compares the position by
 * value, then Flags and ContactId, so two events match when all three agree.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3851245561u)]
    public partial class TouchEvent : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// The id passed to the base is the one listed in the NativeStructInfo attribute. The
        /// protected constructors accept another id for subclasses.
        /// </summary>
        internal TouchEvent(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3851245561u) {
        }
        internal unsafe TouchEvent(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3851245561u) {
        }
        protected unsafe TouchEvent(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected TouchEvent(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe klif.secure_touch.TouchEvent* GetNativePointer() {
            return ((klif.secure_touch.TouchEvent*)GetNativeValue());
        }
        public unsafe NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.TouchPosition TouchPosition {
            get {
                // Takes the event's own address with no offset added, so the position wrapper
                // views the first bytes of the event.
                klif.secure_touch.TouchEvent* l = ((klif.secure_touch.TouchEvent*)GetNativeValue());
                // The new wrapper shares m_holder and the event's pointer. Writing Left through it
                // changes this event's native memory. Each call creates a new wrapper object.
                NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.TouchPosition r = new NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.TouchPosition(m_holder, (void*)l);
                System.GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.TouchPosition)(r);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.TouchEvent r = obj as NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.TouchEvent;
            if (r == null) {
                return false;
            }
            bool result;
            // Because each read of TouchPosition yields a new object, the positions are compared
            // with Equals, which checks Left, Top, Width and Height. A reference check would
            // always fail.
            if ((this.TouchPosition.Equals(r.TouchPosition) && (this.Flags == r.Flags) && (this.ContactId == r.ContactId))) {
                result = true;
            }
            else {
                result = false;
            }
            // Keeps both events alive until the nested position wrappers have finished reading.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
