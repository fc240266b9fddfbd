/*
 * Wraps a native UI notification structure and gives it value equality on a single property,
 * HypervisorSupportState. Two wrappers over different native blocks are therefore equal whenever
 * that state matches, and no other data is compared.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1309975804u)]
    public partial class HypervisorUnavailableUiNotification : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// Both internal constructors hand the base the fixed id that the NativeStructInfo
        /// attribute also lists. The protected pair take the id from a derived type instead.
        /// </summary>
        internal HypervisorUnavailableUiNotification(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1309975804u) {
        }
        internal unsafe HypervisorUnavailableUiNotification(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1309975804u) {
        }
        protected unsafe HypervisorUnavailableUiNotification(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected HypervisorUnavailableUiNotification(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe bl.HypervisorUnavailableUiNotification* GetNativePointer() {
            // Returns the address GetNativeValue yields, retyped as the native struct pointer for
            // internal callers. The memory is not copied.
            return ((bl.HypervisorUnavailableUiNotification*)GetNativeValue());
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            // A null argument, or an object that is neither this type nor a subclass, returns
            // false before any native read takes place.
            NorveVia.Platform.NativeInterop.Eka.Bl.HypervisorUnavailableUiNotification r = obj as NorveVia.Platform.NativeInterop.Eka.Bl.HypervisorUnavailableUiNotification;
            if (r == null) {
                return false;
            }
            bool result;
            if ((this.HypervisorSupportState == r.HypervisorSupportState)) {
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
