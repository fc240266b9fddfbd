// Moved unchanged out of the left-out kl_directives.cs (IKsnAgreementChecker.ConfirmKsnServices takes it);
// the fields its Equals reads are in ConfirmServiceData.Fields.cs.
namespace NorveVia.Platform.NativeInterop.Eka.Product {
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1068046819u)]
    public partial class ConfirmServiceData : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal ConfirmServiceData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 1068046819u)
        {
        }
        internal unsafe ConfirmServiceData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 1068046819u)
        {
        }
        protected unsafe ConfirmServiceData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected ConfirmServiceData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe product.ConfirmServiceData* GetNativePointer() {
            return (product.ConfirmServiceData*)GetNativeValue();
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as ConfirmServiceData;
            if (other == null) {
                return false;
            }
            // The service, the agreement identifier and the decision must all match for two
            // confirmations to count as equal.
            var result = Service == other.Service && ServiceAgreementId == other.ServiceAgreementId && AllowDecision == other.AllowDecision;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
