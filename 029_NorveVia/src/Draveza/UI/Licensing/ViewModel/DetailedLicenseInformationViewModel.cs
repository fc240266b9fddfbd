/*
 * Shows detailed license information for a view by giving the base class a basic and a debug
 * properties provider, in that order, and then reading from three sources: the license-type entry
 * in the combined property list, the remaining days from the state provider, and the severity from
 * the description provider. None of these values is cached. After the base refresh, the
 * RefreshState override raises change notifications for them so that bound views read them again.
 * The product type is fixed when the object is built.
 */
using System.Linq;
using JetBrains.Annotations;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.ViewModel
{
    public sealed class DetailedLicenseInformationViewModel : BaseLicenseInfoViewModel
    {
        private readonly EkaActiveLicenseStateProvider _licenseStateProvider;
        private readonly LicensingDescriptionProvider _licenseDescriptionProvider;

        /// <summary>
        /// Only the two dependencies this class stores itself are guarded here. The other arguments
        /// go straight to the base constructor, and the two properties providers are wrapped in an
        /// array for it.
        /// </summary>
        public DetailedLicenseInformationViewModel (
            EkaActiveLicenseStateProvider licenseStateProvider,
            LicensingDescriptionProvider licenseDescriptionProvider,
            LicensingFacade licensingFacade,
            LicenseCommands licenseCommands,
            DetailedBasicLicensePropertiesProvider basicLicensePropertiesProvider,
            DebugLicensePropertiesProvider debugLicensePropertiesProvider,
            ProductType productType,
            IRebrandingParameters rebrandingParameters
        ) : base(rebrandingParameters, licensingFacade, licenseCommands, new ILicensePropertiesProvider[] { basicLicensePropertiesProvider, debugLicensePropertiesProvider })
        {
            Guard.ArgumentIsNotNull(licenseStateProvider, nameof(licenseStateProvider));
            Guard.ArgumentIsNotNull(licenseDescriptionProvider, nameof(licenseDescriptionProvider));

            _licenseStateProvider = licenseStateProvider;
            _licenseDescriptionProvider = licenseDescriptionProvider;
            ProductType = productType;
        }

        public LicenseTypePropertyInfo LicenseTypePropertyInfo
        {
            get
            {
                // Takes the first entry of that type. If there is none, the result is null, and
                // the getter logs an error and still returns null instead of throwing.
                var result = LicenseProperties.OfType<LicenseTypePropertyInfo>().FirstOrDefault();
                
                if (result is null)
                {
                    Trace.TraceError("No LicenseTypePropertyInfo in LicenseProperties found");
                }

                return result;
            }
        }

        /// <summary>
        /// Read from the description provider on every get, and only the severity variant that
        /// ignores IPM severity is exposed.
        /// </summary>
        public AggregatedLicenseState LicenseSeverityState => _licenseDescriptionProvider.LicensingStatusSeverityIgnoreIpmSeverity;
        
        [NotNull]
        public ProductType ProductType { get; }

        /// <summary>
        /// Computed live on each read. The view sees a new count only when RefreshState raises this
        /// name.
        /// </summary>
        public uint RemainingDays => _licenseStateProvider.RemainingDaysCount;

        protected override void RefreshState ()
        {
            base.RefreshState();

            // These three getters have no backing fields, so these notifications are the only way
            // bindings learn their values may have changed.
            RaisePropertyChanged(nameof(RemainingDays));
            RaisePropertyChanged(nameof(LicenseTypePropertyInfo));
            RaisePropertyChanged(nameof(LicenseSeverityState));
        }
    }
}
