/*
 * Wraps a block of native memory as a managed view that exposes a Guid license id and compares by
 * value over five fields. An instance is built either from a holder alone or from an owner plus a
 * raw pointer. Both internal constructors pass the same id that the NativeStructInfo attribute
 * carries, while the protected pair lets a subclass supply its own. Every read goes through
 * GetNativeValue and ends with GC.KeepAlive, so the wrapper stays reachable while its pointer is
 * in use.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4252262554u)]
    public partial class ReservedPortalLicenseInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal ReservedPortalLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 4252262554u)
        {
        }
        internal unsafe ReservedPortalLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 4252262554u)
        {
        }
        protected unsafe ReservedPortalLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected ReservedPortalLicenseInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.bl.activation.ReservedPortalLicenseInfo* NativeReservedPortalLicenseInfoPointer()
        {
            return (NativeLayouts.bl.activation.ReservedPortalLicenseInfo*)GetNativeValue();
        }
        public unsafe global::System.Guid LicenseId
        {
            get
            {
                // The struct's base address is cast straight to guid_t, so the license id is read
                // from offset zero of the native layout.
                global::System.Guid g = Module1.ReadGuid(((NativeLayouts.guid_t*) this.GetNativeValue()));
                global::System.GC.KeepAlive(this);
                return g;
            }
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ReservedPortalLicenseInfo other = obj as ReservedPortalLicenseInfo;
            if (other == null)
            {
                return false;
            }
            // The fields are compared with && in order, so the first mismatch skips the remaining
            // native reads. A subclass instance also passes the as-cast above and is then compared
            // on these five fields alone.
            bool result = (this.LicenseId == other.LicenseId && this.ActivationCode == other.ActivationCode && this.SignedBinding == other.SignedBinding && this.ProductTier == other.ProductTier && this.IsAccountBased == other.IsAccountBased);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
