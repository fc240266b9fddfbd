// The PremiumServicesContact2 field that its Equals (054 UCP_Licensing_Cs.cs) compares and no part declares.
// The layout is inferred from that record's offsets: the phone number list (a 16-byte native vector) at 32,
// the partner phone number at 52, so the 4-byte partner type stands at 48.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    public partial class PremiumServicesContact2
    {
        public unsafe GetLicensePremiumServicesContacts.PartnerType PartnerType
        {
            get
            {
                var result = (GetLicensePremiumServicesContacts.PartnerType)(*(uint*)((byte*)m_holder.GetValue() + 48));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
