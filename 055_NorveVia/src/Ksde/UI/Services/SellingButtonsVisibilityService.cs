/*
 * Decides whether buy buttons should appear by combining rebranding parameters with license-type
 * flags. Both dependencies come from factories that are wrapped in Lazy, so each one is created on
 * its first use and then reused.
 */
using System;
using NorveVia.Ksde.UI.Rebranding;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class SellingButtonsVisibilityService
    {
        private readonly Lazy<IRebrandingParameters> _rebrandingParameters;
        private readonly Lazy<LicenseStateService> _licenseStateService;

        public SellingButtonsVisibilityService(Func<IRebrandingParameters> rebrandingParameters,
            Func<LicenseStateService> licenseStateService)
        {
            Guard.ArgumentIsNotNull(rebrandingParameters, nameof(rebrandingParameters));
            Guard.ArgumentIsNotNull(licenseStateService, nameof(licenseStateService));
            _rebrandingParameters = new Lazy<IRebrandingParameters>(rebrandingParameters);
            _licenseStateService = new Lazy<LicenseStateService>(licenseStateService);
        }

        /// <summary>
        /// Buy buttons are hidden if either the rebranding or the current license type asks for it.
        /// The short-circuit means the license service is created only when rebranding does not
        /// already hide them.
        /// </summary>
        public bool ShouldHideBuyButtons => _rebrandingParameters.Value.ShouldHideBuyButton || _licenseStateService.Value.LicenseType.HideSellingButtons;

        public bool ShouldShowManageableBuyButtons(BaseLicenseType license)
        {
            Guard.ArgumentIsNotNull(license, nameof(license));
            // This checks the license that is passed in, not the current one. The buttons show
            // only if that license can be managed and neither the rebranding nor that license
            // hides selling buttons.
            return license.CanManageLicense() && !_rebrandingParameters.Value.ShouldHideBuyButton && !license.HideSellingButtons;
        }
    }
}
