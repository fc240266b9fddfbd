/*
 * Wraps a native rectangle stored as four edge coordinates, left, top, right and bottom, rather
 * than as a size. Left is read and written in place. Equals compares all four edges, so two
 * wrappers are equal when their edges coincide.
 */
namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ScreenshotProtectionManager
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2341747197u)]
    public partial class Rect : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// The base receives the fixed id also given in the NativeStructInfo attribute. The
        /// protected constructors accept a subclass's id.
        /// </summary>
        internal Rect(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2341747197u) {
        }
        internal unsafe Rect(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2341747197u) {
        }
        protected unsafe Rect(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected Rect(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe system_interceptors.screenshot_protection_manager.Rect* GetNativePointer() {
            return ((system_interceptors.screenshot_protection_manager.Rect*)GetNativeValue());
        }
        public unsafe int Left {
            get {
                // Reads a signed 32-bit int at offset zero. No check ties it to Right, so a caller
                // can set Left greater than Right.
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
            NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ScreenshotProtectionManager.Rect r = obj as NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ScreenshotProtectionManager.Rect;
            if (r == null) {
                return false;
            }
            bool result;
            // Edges are compared in the order left, top, right, bottom. Rectangles (0,0,10,10) and
            // (0,0,10,12) differ only at Bottom, so they are unequal.
            if (((this.Left == r.Left) && (this.Top == r.Top) && (this.Right == r.Right) && (this.Bottom == r.Bottom))) {
                result = true;
            }
            else {
                result = false;
            }
            // Keeps both wrappers reachable until all four edge reads are done.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
