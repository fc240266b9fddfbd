/*
 * Wraps a native touch-position rectangle given by left, top, width and height. Left can be read
 * and written directly in native memory. The type is also created as a view inside a touch event,
 * sharing that event's holder, so changes made through it show up in the event.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2373760506u)]
    public partial class TouchPosition : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// The id handed to the base matches the NativeStructInfo attribute. The protected
        /// overloads forward an id chosen by a derived type.
        /// </summary>
        internal TouchPosition(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2373760506u) {
        }
        internal unsafe TouchPosition(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2373760506u) {
        }
        protected unsafe TouchPosition(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected TouchPosition(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe klif.secure_touch.TouchPosition* GetNativePointer() {
            return ((klif.secure_touch.TouchPosition*)GetNativeValue());
        }
        public unsafe int Left {
            get {
                // Reads a signed 32-bit int at offset zero. A setter write replaces it in place
                // without validation.
                int l = *((int*)GetNativeValue());
                System.GC.KeepAlive(this);
                return (int)(l);
            }
            set {
                *(int*)GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.TouchPosition r = obj as NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.TouchPosition;
            if (r == null) {
                return false;
            }
            bool result;
            // Compares all four values in order and returns false at the first difference. For
            // example, Left 10 against Left 12 fails before Top is read.
            if (((this.Left == r.Left) && (this.Top == r.Top) && (this.Width == r.Width) && (this.Height == r.Height))) {
                result = true;
            }
            else {
                result = false;
            }
            // Keeps both wrappers reachable until all four reads are done.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
