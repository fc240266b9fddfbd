/*
 * Wraps a native license user-data struct whose one exposed value is an activation string, read
 * from a text buffer at offset zero. Equality depends on that string alone.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing
{
    /// <summary>
    /// The id here equals the one the internal constructors below pass to EkaStruct; the protected
    /// constructors let a subclass substitute its own.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1320433680u)]
    public class LicenseUserData : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal LicenseUserData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 1320433680u)
        {
        }
        internal unsafe LicenseUserData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 1320433680u)
        {
        }
        protected unsafe LicenseUserData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected LicenseUserData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.product_platform.licensing.LicenseUserData* NativeLicenseUserDataPointer()
        {
            return (NativeLayouts.product_platform.licensing.LicenseUserData*)GetNativeValue();
        }
        public unsafe global::System.String ActivationString
        {
            get
            {
                // Each read copies the native characters into a new managed string, so a caller
                // holding an earlier result does not see later native updates.
                global::System.String s = new global::System.String(Module1.ReadTextChars(((NativeLayouts.types.NativeTextBuffer*) this.GetNativeValue())));
                global::System.GC.KeepAlive(this);
                return s;
            }
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            LicenseUserData other = obj as LicenseUserData;
            if (other == null)
            {
                return false;
            }
            // Compared with string ==, which is ordinal: two null strings count as equal, while
            // null against an empty string does not.
            bool result = (this.ActivationString == other.ActivationString);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
