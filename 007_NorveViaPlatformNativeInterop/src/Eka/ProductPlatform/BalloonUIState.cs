namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    // Moved unchanged out of the left-out kl_directives.cs; ActiveWindows (which its Equals reads) and
    // the public constructor the UI state providers use are added, laid out as NotificationUIState
    // (GuiId at 0, ActiveWindows at 8).
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 693628349u)]
    public partial class BalloonUIState : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        public BalloonUIState()
            : this(NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(693628349u))
        {
        }
        internal BalloonUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 693628349u)
        {
        }
        internal unsafe BalloonUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 693628349u)
        {
        }
        protected unsafe BalloonUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected BalloonUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe product_platform.BalloonUIState* GetNativePointer() {
            return (product_platform.BalloonUIState*)GetNativeValue();
        }
        public unsafe ulong GuiId {
            get {
                // The identifier is stored as a signed 64-bit value and reinterpreted bit for bit;
                // values at or above 2^63 round-trip through the negative range of long.
                long native = *(long*)GetNativeValue();
                System.GC.KeepAlive(this);
                return (ulong)native;
            }
            set {
                *(long*)GetNativeValue() = (long)value;
                System.GC.KeepAlive(this);
            }
        }
        public unsafe uint ActiveWindows {
            get {
                var value = *(int*)((byte*)GetNativeValue() + 8);
                System.GC.KeepAlive(this);
                return (uint)value;
            }
            set {
                *(int*)((byte*)GetNativeValue() + 8) = (int)value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as BalloonUIState;
            if (other == null) {
                return false;
            }
            // Equality needs both the GUI identifier and the active window state to match.
            var result = GuiId == other.GuiId && ActiveWindows == other.ActiveWindows;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
