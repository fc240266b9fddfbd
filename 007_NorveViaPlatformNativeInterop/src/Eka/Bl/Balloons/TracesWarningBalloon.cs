/*
 * Wraps a native structure so managed code can read and write its one-byte flag in place, and
 * compares two wrappers by that flag's value. Each accessor goes through GetNativeValue, so reads
 * and writes reach the native memory the base holds rather than a managed copy.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
    /// <summary>
    /// The attribute Id and the id that both internal constructors pass to the base are the same
    /// number. The protected constructors let a derived type supply its own id instead.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2214825157u)]
    public class TracesWarningBalloon : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal TracesWarningBalloon(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2214825157u) {
        }
        internal unsafe TracesWarningBalloon(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2214825157u) {
        }
        protected unsafe TracesWarningBalloon(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected TracesWarningBalloon(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe bl.balloons.TracesWarningBalloon* GetNativePointer() {
            return ((bl.balloons.TracesWarningBalloon*)GetNativeValue());
        }
        public unsafe bool EventLogActive {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                // Reads one byte at the address GetNativeValue returns, with no offset added.
                // MarshalAs U1 fixes the bool to a single byte where it crosses an interop
                // boundary.
                bool l = *((bool*)GetNativeValue());
                // Keeps the wrapper reachable until the raw read has finished, so a collection
                // cannot reclaim it while the pointer is in use.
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
            // A null argument, or one that is neither this type nor a subclass (the as cast
            // accepts subclasses), returns false without touching native memory.
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TracesWarningBalloon r = obj as NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.TracesWarningBalloon;
            if (r == null) {
                return false;
            }
            bool result;
            if ((this.EventLogActive == r.EventLogActive)) {
                result = true;
            }
            else {
                result = false;
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
