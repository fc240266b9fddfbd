// The content of ExtendLicenseContent that its Equals and the activation scenario (010) read: the extend button it
// carries. The layout of ipm.ExtendLicenseContent is inferred from the callers: the license id at offset 0 (LicenseId
// reads it there), the button settings after it.
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public partial class ExtendLicenseContent
    {
        public unsafe ExtendApplicationButtonSettings Content
        {
            get
            {
                var result = new ExtendApplicationButtonSettings(m_holder, &AsNativePointer()->content);
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace ipm
{
    public unsafe partial struct ExtendLicenseContent
    {
        internal global::NativeLayouts.guid_t license_id;
        internal global::ipm.ExtendApplicationButtonSettings content;
    }
}
