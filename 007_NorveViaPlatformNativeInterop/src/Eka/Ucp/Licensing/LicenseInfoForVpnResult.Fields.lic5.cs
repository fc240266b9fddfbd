// The LicenseInfoForVpnResult field that its Equals (054 LicenseInfoForVpnResult.cs) compares and no part
// declares. The layout is inferred from that record's offsets: the optional license object info starts at
// 4, so the 4-byte license state stands at 0.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    public partial class LicenseInfoForVpnResult
    {
        public unsafe GetLicenseInfoForVpn.LicenseState LicenseState
        {
            get
            {
                var result = (GetLicenseInfoForVpn.LicenseState)(*(uint*)m_holder.GetValue());
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
