/*
 * Wraps a native single-sign-on provider entry and exposes its name as a managed string. Equals
 * compares the name and IsAvailable. The name is decoded from the start of the native block on
 * every read, so each call returns a new string.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2813450279u)]
    public partial class SsoProviderOption : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// Both internal constructors pass the base the same id as the NativeStructInfo attribute.
        /// The protected ones let subclasses choose the id.
        /// </summary>
        internal SsoProviderOption(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2813450279u) {
        }
        internal unsafe SsoProviderOption(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2813450279u) {
        }
        protected unsafe SsoProviderOption(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected SsoProviderOption(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe bl.SsoProviderOption* GetNativePointer() {
            return ((bl.SsoProviderOption*)GetNativeValue());
        }
        public unsafe System.String ProviderName {
            get {
                // Treats the native block at offset zero as a NativeTextBuffer, passes it to
                // Module1.ReadNativeText, and builds a new string from the result.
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
            NorveVia.Platform.NativeInterop.Eka.Bl.SsoProviderOption r = obj as NorveVia.Platform.NativeInterop.Eka.Bl.SsoProviderOption;
            if (r == null) {
                return false;
            }
            bool result;
            // Ordinal, case-sensitive string comparison runs first. If the names differ,
            // IsAvailable is not read.
            if (((this.ProviderName == r.ProviderName) && (this.IsAvailable == r.IsAvailable))) {
                result = true;
            }
            else {
                result = false;
            }
            // Keeps both wrappers reachable until the property reads used by the comparison are
            // done.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
