/*
 * Wraps a native record describing a connected product and exposes its account identifier as a
 * managed string. Equals compares that identifier and ProductSpecificInfo. The identifier is
 * decoded through Module1.ReadNativeChars rather than ReadNativeText, because the first field is
 * typed as a NativeCharBuffer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4086827071u)]
    public partial class UcpConnectedProductInfo : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// The id given to the base equals the NativeStructInfo attribute value. The protected
        /// constructors forward a caller's id.
        /// </summary>
        internal UcpConnectedProductInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4086827071u) {
        }
        internal unsafe UcpConnectedProductInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 4086827071u) {
        }
        protected unsafe UcpConnectedProductInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {
        }
        protected UcpConnectedProductInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) {
        }
        internal unsafe bl.UcpConnectedProductInfo* GetNativePointer() {
            return ((bl.UcpConnectedProductInfo*)GetNativeValue());
        }
        public unsafe System.String MyAccountId {
            get {
                // Reads the block at offset zero as a NativeCharBuffer and copies the decoded
                // characters into a new managed string on every call.
                System.String value = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                System.GC.KeepAlive(this);
                return (System.String)(value);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.UcpConnectedProductInfo r = obj as NorveVia.Platform.NativeInterop.Eka.Bl.UcpConnectedProductInfo;
            if (r == null) {
                return false;
            }
            bool result;
            // Both properties are compared with ==. The result for ProductSpecificInfo depends on
            // that property type's == operator, whereas Equals is used for nested wrappers
            // elsewhere.
            if (((this.MyAccountId == r.MyAccountId) && (this.ProductSpecificInfo == r.ProductSpecificInfo))) {
                result = true;
            }
            else {
                result = false;
            }
            // Keeps this wrapper and the argument alive until the comparison's native reads are
            // complete.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
