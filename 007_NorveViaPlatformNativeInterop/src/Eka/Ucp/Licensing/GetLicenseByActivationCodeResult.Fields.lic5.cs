// The GetLicenseByActivationCodeResult fields that its Equals (054 GetLicenseByActivationCodeResult.cs)
// compares and no part declares. The layout is inferred from that record's offsets: the optional expiry
// time (8 bytes and its flag) fills 0..15 and the compatibility flag stands at 24, so the 4-byte license
// type stands at 16 and the 4-byte license status at 20.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    public partial class GetLicenseByActivationCodeResult
    {
        public unsafe GetLicenseByActivationCode.LicenseType LicenseType
        {
            get
            {
                var result = (GetLicenseByActivationCode.LicenseType)(*(uint*)((byte*)m_holder.GetValue() + 16));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe GetLicenseByActivationCode.LicenseStatus LicenseStatus
        {
            get
            {
                var result = (GetLicenseByActivationCode.LicenseStatus)(*(uint*)((byte*)m_holder.GetValue() + 20));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
