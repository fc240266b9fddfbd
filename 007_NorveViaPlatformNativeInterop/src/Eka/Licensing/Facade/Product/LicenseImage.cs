/*
 * Presents a native license image record as a managed object compared by format, activation code,
 * blocked flag and image contents. It has the usual holder and owner-plus-pointer constructors
 * keyed to its attribute id, plus a typed native pointer accessor for internal code.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3662374953u)]
    public partial class LicenseImage : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal LicenseImage(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 3662374953u)
        {
        }
        internal unsafe LicenseImage(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 3662374953u)
        {
        }
        protected unsafe LicenseImage(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected LicenseImage(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.licensing.facade.product.LicenseImage* NativeLicenseImagePointer()
        {
            return (NativeLayouts.licensing.facade.product.LicenseImage*)GetNativeValue();
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            LicenseImage other = obj as LicenseImage;
            if (other == null)
            {
                return false;
            }
            // The three scalar fields are tested first, so the sequence walk runs only when they
            // all match. Image is compared with SequenceEqual, element by element in order: equal
            // contents in separate instances match, a reordering such as 1,2 against 2,1 does not,
            // and a length difference fails. SequenceEqual throws ArgumentNullException if either
            // sequence is null.
            bool result = (this.Format == other.Format && this.ActivationCode == other.ActivationCode && this.IsBlocked == other.IsBlocked && global::System.Linq.Enumerable.SequenceEqual(this.Image, other.Image));
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
