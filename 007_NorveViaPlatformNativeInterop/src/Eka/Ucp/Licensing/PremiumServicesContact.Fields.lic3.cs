// The field that PremiumServicesContact.cs compares in Equals and leaves to "another part of this partial
// class". Its own comment places it in the gap before PartnerPhoneNumber: a 4-byte value at 96.
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    public partial class PremiumServicesContact
    {
        public GetLicensePremiumServicesContacts.PartnerType PartnerType => (GetLicensePremiumServicesContacts.PartnerType)F.U32(this, 96);
    }
}
