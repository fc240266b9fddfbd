/*
 * Extends the basic license properties provider with two overrides that build the expiration and
 * activation entries from the primary license, read through the licensing facade. The values are
 * read each time an override runs, so they reflect the license at that moment.
 */
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using UcpLicensingServices = NorveVia.Kis.UI.Licensing.Services;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
	public class DetailedBasicLicensePropertiesProvider : BasicLicensePropertiesProvider
	{

		public DetailedBasicLicensePropertiesProvider(
			UcpLicensingServices.LicensingFacade licensingFacade,
			UcpLicensingServices.RecoverActivationCodeService recoverActivationCodeService,
			NorveVia.Kis.UI.Services.EkaActiveLicenseStateProvider licenseStateProvider,
			UcpService ucpService)
			: base(licensingFacade, recoverActivationCodeService, licenseStateProvider, ucpService)
		{
		}

		protected override BaseLicensePropertyInfo GetLicenseExpirationDatePropertyInfo()
		{
			// The last argument is true, so the expiration entry shows the time of day. The
			// subscription status and the subscription flag together decide whether remaining days
			// are marked as still to be defined.
			return new LicenseExpirationDatePropertyInfo(LicensingFacade.PrimaryLicense.Activation.ExpirationDate, LicensingFacade.PrimaryLicense.Subscription.Status, LicensingFacade.PrimaryLicense.Subscription.IsSubscriptionLicense, true);
		}

		protected override BaseLicensePropertyInfo GetLicenseActivationPropertyInfo()
		{
			// Activation is shown as a plain date-time entry taken from the activation date.
			return new DateTimeLicensePropertyInfo(LicenseProperty.Activation, LicensingFacade.PrimaryLicense.Activation.ActivationDate);
		}
	}
}
