/*
 * Builds the standard property list for the primary license, reading LicensingFacade, the
 * activation code recovery service and the active license state provider, and raises Changed
 * whenever the facade reports PrimaryLicenseChanged. GetLicenseProperties is an iterator, so the
 * facade is read again each time the result is enumerated, not when the method is called.
 * Subclasses can change the activation date and expiration date entries by overriding the two
 * protected virtual methods, which read the facade through the protected field.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
    public class BasicLicensePropertiesProvider : ILicensePropertiesProvider
    {
        public event EventHandler Changed = EmptyDelegate.For<EventHandler>();

        public BasicLicensePropertiesProvider(
            LicensingFacade licensingFacade,
            RecoverActivationCodeService recoverActivationCodeService,
            EkaActiveLicenseStateProvider licenseStateProvider,
            UcpService ucpService)
        {
            // EnsureArgumentIsNotNull returns its argument, which lets each check and assignment
            // share one line.
            _recoverActivationCodeService = recoverActivationCodeService.EnsureArgumentIsNotNull(nameof(recoverActivationCodeService));
            _licenseStateProvider = licenseStateProvider.EnsureArgumentIsNotNull(nameof(licenseStateProvider));
            _ucpService = ucpService.EnsureArgumentIsNotNull(nameof(ucpService));
            
            // The facade field must be assigned before the next line, because the subscription is
            // made through it.
            LicensingFacade = licensingFacade.EnsureArgumentIsNotNull(nameof(licensingFacade));
            LicensingFacade.PrimaryLicenseChanged += OnPrimaryLicenseChanged;
        }

        public IEnumerable<BaseLicensePropertyInfo> GetLicenseProperties()
        {
            // An unactivated primary license gives an empty sequence, so none of the later reads
            // run.
            if (!LicensingFacade.PrimaryLicense.Activation.IsActivated)
                yield break;

            // Entries come out in a fixed order: number, state, type, optional owner, optional
            // activation code, activation date, optional expiration date, optional remaining days.
            yield return new LicenseNumberPropertyInfo(LicensingFacade.PrimaryLicense.Activation.LicenseNumber);
            yield return new LicenseStatePropertyInfo(LicensingFacade.PrimaryLicense.LicenseState);
            yield return GetLicenseTypePropertyInfo();
                   
            // The owner entry is left out when the owner string is null or empty.
            if (! string.IsNullOrEmpty(LicensingFacade.PrimaryLicense.LicenseOwner))
                yield return new StringLicensePropertyInfo(LicenseProperty.LicenseOwner, LicensingFacade.PrimaryLicense.LicenseOwner);

            // The activation code entry appears only while the recovery service reports that
            // recovery is possible; the entry receives the service and the UCP service rather than
            // a code value.
            if (this._recoverActivationCodeService.CouldRecoverActivationCode)
                yield return new ActivationCodePropertyInfo(_recoverActivationCodeService, this._ucpService);
            
            yield return GetLicenseActivationPropertyInfo();
            
            // GetLicenseExpirationDatePropertyInfo is only called when the activation has an
            // expiration date.
            if (LicensingFacade.PrimaryLicense.Activation.HasExpirationDate)
                yield return GetLicenseExpirationDatePropertyInfo();
            
            // The remaining days entry is skipped when the state provider's area is None and
            // otherwise carries its RemainingDaysCount.
            if (_licenseStateProvider.RemainingDaysArea != RemainingDaysArea.None)
                yield return new LicenseRemainingDaysPropertyInfo(_licenseStateProvider.RemainingDaysCount);
        }

        private BaseLicensePropertyInfo GetLicenseTypePropertyInfo()
        {
            // Collects seven values from the primary license, its activation and subscription, and
            // the product into one type entry.
            return new LicenseTypePropertyInfo(LicensingFacade.PrimaryLicense.Activation.KeyType,
                LicensingFacade.PrimaryLicense.LicenseState, 
                LicensingFacade.PrimaryLicense.Activation.LicensePcCount,
                LicensingFacade.PrimaryLicense.Activation.LicenseLifeSpanInDays,
                LicensingFacade.Product.IsOemPreinstall,
                LicensingFacade.PrimaryLicense.Subscription.IsSubscriptionLicense,
                LicensingFacade.Product.SaasTier);
        }

        /// <summary>
        /// Overridable so a subclass can supply its own expiration entry; it is reached only when
        /// HasExpirationDate is true.
        /// </summary>
        protected virtual BaseLicensePropertyInfo GetLicenseExpirationDatePropertyInfo()
        {
            return new LicenseExpirationDatePropertyInfo(LicensingFacade.PrimaryLicense.Activation.ExpirationDate,
                LicensingFacade.PrimaryLicense.Subscription.Status,
                LicensingFacade.PrimaryLicense.Subscription.IsSubscriptionLicense,
                true);
        }

        /// <summary>
        /// Overridable; called for every activated license, so the activation date entry is always
        /// present for those.
        /// </summary>
        protected virtual BaseLicensePropertyInfo GetLicenseActivationPropertyInfo()
        {
            return new DateLicensePropertyInfo(LicenseProperty.ActivationDate, LicensingFacade.PrimaryLicense.Activation.ActivationDate);
        }

        private void OnPrimaryLicenseChanged(object sender, EventArgs eventArgs)
        {
            Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Protected so that overrides in subclasses can read the same facade.
        /// </summary>
        protected readonly LicensingFacade LicensingFacade;
        private readonly RecoverActivationCodeService _recoverActivationCodeService;
        private readonly EkaActiveLicenseStateProvider _licenseStateProvider;
        private readonly UcpService _ucpService;
    }
}
