/*
 * Wraps a native screen-metrics structure holding the screen size and a virtual-screen rectangle.
 * Width can be read and written in place. Equals compares all six dimensions, so two wrappers over
 * distinct native blocks are equal when every dimension matches.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1328405494u)]
    public partial class ScreenMetrics : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// The base receives the same fixed id as the NativeStructInfo attribute. The protected
        /// constructors let a derived type pass a different one.
        /// </summary>
        internal ScreenMetrics(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1328405494u) {
        }
        internal unsafe ScreenMetrics(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1328405494u) {
        }
        protected unsafe ScreenMetrics(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected ScreenMetrics(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe klif.secure_touch.ScreenMetrics* GetNativePointer() {
            return ((klif.secure_touch.ScreenMetrics*)GetNativeValue());
        }
        public unsafe int Width {
            get {
                // Reads a 32-bit int at offset zero of the native block. No range check is
                // applied, so negative or zero widths pass through unchanged.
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
            NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.ScreenMetrics r = obj as NorveVia.Platform.NativeInterop.Eka.Klif.SecureTouch.ScreenMetrics;
            if (r == null) {
                return false;
            }
            bool result;
            // The comparison stops at the first differing dimension. Width and Height come first,
            // then the virtual left, top, width and height.
            if (((this.Width == r.Width) && (this.Height == r.Height) && (this.VirtualLeft == r.VirtualLeft) && (this.VirtualTop == r.VirtualTop) && (this.VirtualWidth == r.VirtualWidth) && (this.VirtualHeight == r.VirtualHeight))) {
                result = true;
            }
            else {
                result = false;
            }
            // Keeps both wrappers reachable until the last dimension read has completed.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
