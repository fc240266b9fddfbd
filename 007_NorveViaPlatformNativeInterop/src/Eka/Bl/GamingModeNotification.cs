/*
 * Exposes a native notification structure to managed code and gives it value equality. Tag is read
 * as text from the start of the native block, and Equals compares seven properties in turn. The
 * getter builds a new string on every call, so a caller keeps a snapshot that does not follow
 * later changes to native memory.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1204658207u)]
    public partial class GamingModeNotification : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal GamingModeNotification(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1204658207u) {
        }
        internal unsafe GamingModeNotification(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1204658207u) {
        }
        protected unsafe GamingModeNotification(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected GamingModeNotification(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe bl.GamingModeNotification* GetNativePointer() {
            return ((bl.GamingModeNotification*)GetNativeValue());
        }
        public unsafe System.String Tag {
            get {
                // Passes the native block, read as a NativeTextBuffer at offset zero, to
                // Module1.ReadNativeText and wraps the result in a new managed string.
                System.String value = new string(Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
                System.GC.KeepAlive(this);
                return (System.String)(value);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.GamingModeNotification r = obj as NorveVia.Platform.NativeInterop.Eka.Bl.GamingModeNotification;
            if (r == null) {
                return false;
            }
            bool result;
            // The && chain stops at the first property that differs, so Tag is read first. String
            // == compares ordinally and is case-sensitive: "Game" and "game" differ, while two
            // null Tags are equal.
            if (((this.Tag == r.Tag) && (this.TimeToLive == r.TimeToLive) && (this.DisplayMode == r.DisplayMode) && (this.Severity == r.Severity) && (this.ShowToast == r.ShowToast) && (this.PlaySoundW == r.PlaySoundW) && (this.SendStatistics == r.SendStatistics))) {
                result = true;
            }
            else {
                result = false;
            }
            // Holds both wrappers alive until every property read in the comparison has completed.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
