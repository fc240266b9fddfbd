/*
 * A license status view model that also exposes the masked activation code, taken from the
 * detailed license info of the reserved license state it is built from.
 */
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.UI.Licensing.ViewModel.Actions;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Notifications
{
    public class LicenseCodeStatusViewModel : BaseLicenseStatusViewModel
    {
        public LicenseCodeStatusViewModel(DetailedReservedLicenseState licenseState, LicenseActions actions) : base(licenseState, actions)
        {
            MaskedCode = licenseState.DetailedLicenseInfo.MaskedCode;
        }

        public string MaskedCode { get; }
    }
}
