/*
 * Builds the lists of protection-component view models for each group on the protection page by
 * resolving them from the IoC container. Each list keeps its entries in the order written here.
 * Some groups depend on installed product features and come back empty when those features are
 * absent. Two entries choose between a basic and a full view model from the license state
 * provider. Each call resolves again from the container, so whether callers share instances
 * depends on how the container registers them.
 */
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Protection.ViewModel;
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents;
using NorveVia.Kes.UI.Protection.ViewModel.ProtectionComponents.Ksvla;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using System.Collections.Generic;

namespace NorveVia.Kes.UI.Protection.Service
{
    /// <summary>
    /// Stateless apart from its two dependencies, so any group method can be called at any time and
    /// in any order.
    /// </summary>
    public sealed class ProtectionComponentsLoader
    {
        /// <summary>
        /// Source of every view model and of the product feature provider.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Read only to pick between basic and full cloud control and EdrOptimum view models.
        /// </summary>
        private readonly KesLicenseStateProvider _licenseStateProvider;

        public ProtectionComponentsLoader(IUnityContainer container, KesLicenseStateProvider licenseStateProvider)
        {
            // EnsureArgumentIsNotNull returns the argument it checks, so validation and assignment
            // happen in one step.
            _container = container.EnsureArgumentIsNotNull(nameof(container));
            _licenseStateProvider = licenseStateProvider.EnsureArgumentIsNotNull(nameof(licenseStateProvider));
        }

        public ICollection<KesProtectionComponentViewModel> GetAdvancedProtectionComponents() =>
            [
                _container.Resolve<KsnComponentViewModel>(),
                _container.Resolve<BehaviorDetectionComponentViewModel>(),
                _container.Resolve<AnticryptorComponentViewModel>(),
                _container.Resolve<ExploitPreventionComponentViewModel>(),
                _container.Resolve<IntrusionPreventionComponentViewModel>(),
                _container.Resolve<RemediationEngineComponentViewModel>()
            ];

        public ICollection<KesProtectionComponentViewModel> GetBaseProtectionComponents() =>
            [
                _container.Resolve<FileAntiVirusComponentViewModel>(),
                _container.Resolve<WebAntiVirusComponentViewModel>(),
                _container.Resolve<MailAntiVirusComponentViewModel>(),
                _container.Resolve<NetworkAttackBlockerComponentViewModel>(),
                _container.Resolve<FirewallComponentViewModel>(),
                _container.Resolve<BadUSBComponentViewModel>(),
                _container.Resolve<AmsiComponentViewModel>()
            ];

        /// <summary>
        /// The fifth entry is picked by license tier rather than resolved directly.
        /// </summary>
        public ICollection<KesProtectionComponentViewModel> GetSecurityControlComponents() =>
            [
                _container.Resolve<ApplicationControlComponentViewModel>(),
                _container.Resolve<DeviceControlComponentViewModel>(),
                _container.Resolve<WebControlComponentViewModel>(),
                _container.Resolve<AdaptiveAnomaliesControlComponentViewModel>(),
                GetCloudControlComponentViewModel(),
                _container.Resolve<LogInspectorComponentViewModel>(),
                _container.Resolve<SystemIntegrityMonitorComponentViewModel>()
            ];

        public ICollection<KesProtectionComponentViewModel> GetEncryptionComponents() =>
            [
                _container.Resolve<FileLevelEncryptionComponentViewModel>(),
                _container.Resolve<FullDiskEncryptionComponentViewModel>(),
                _container.Resolve<RemovableDiskEncryptionComponentViewModel>()
            ];

        /// <summary>
        /// The second entry is picked by license state, through GetEdrOptimumComponentViewModel.
        /// </summary>
        public ICollection<KesProtectionComponentViewModel> GetDetectionAndResponseComponents() =>
            [
                _container.Resolve<MdrComponentViewModel>(),
                GetEdrOptimumComponentViewModel(),
                _container.Resolve<EdrCloudComponentViewModel>(),
                _container.Resolve<SandboxComponentViewModel>(),
                _container.Resolve<EdrKataComponentViewModel>(),
                _container.Resolve<CloudXdrComponentViewModel>()
            ];

        /// <summary>
        /// Returns an empty collection rather than null when the Ksvla feature is missing, so
        /// callers can iterate without checking.
        /// </summary>
        public ICollection<KesProtectionComponentViewModel> GetKsvlaComponents()
        {
            // The feature provider is resolved on each call, not cached in a field.
            IProductFeatureProvider productFeatureProvider = _container.Resolve<IProductFeatureProvider>();
            bool isProductFeatureInstalled = productFeatureProvider.IsProductFeatureInstalled(KesProductFeatures.KsvlaFeature);
            if (isProductFeatureInstalled)
            {
                return
                [
                    _container.Resolve<KsvlaViisSettingsProtectionComponentViewModel>()
                ];
            }

            return [];
        }

        /// <summary>
        /// Always holds exactly one entry, with no feature check, unlike the Ksvla and SIEM groups.
        /// </summary>
        public ICollection<KesProtectionComponentViewModel> GetIndustrialCyberSecurityComponents() =>
        [
            _container.Resolve<KicsForNetworksComponentViewModel>()
        ];

        public ICollection<KesProtectionComponentViewModel> GetSiemComponents()
        {
            IProductFeatureProvider productFeatureProvider = _container.Resolve<IProductFeatureProvider>();
            // Either feature is enough to show Kuma. If only StandaloneSiemFeature is installed,
            // the list still has one entry.
            bool isSiemFeatureInstalled =
                productFeatureProvider.IsProductFeatureInstalled(KesProductFeatures.SiemFeature) ||
                productFeatureProvider.IsProductFeatureInstalled(KesProductFeatures.StandaloneSiemFeature);
            if (isSiemFeatureInstalled)
            {
                return
                [
                    _container.Resolve<KumaComponentViewModel>()
                ];
            }
            return [];
        }

        /// <summary>
        /// Like the industrial group, this one always holds its single entry.
        /// </summary>
        public ICollection<KesProtectionComponentViewModel> GetNdrComponents() =>
        [
            _container.Resolve<NdrComponentViewModel>()
        ];

        /// <summary>
        /// IsTier1 true yields CloudControlBasic, otherwise the full CloudControl view model.
        /// </summary>
        private KesProtectionComponentViewModel GetCloudControlComponentViewModel() => 
            (_licenseStateProvider.IsTier1) ?
                _container.Resolve<CloudControlBasicComponentViewModel>() :
                _container.Resolve<CloudControlComponentViewModel>();

        private KesProtectionComponentViewModel GetEdrOptimumComponentViewModel()
        {
            var licenseState = _licenseStateProvider.GetLicenseState();
            // Basic is chosen only when the license is Tier1 and lacks KatasPlatformSupport. A
            // Tier1 license with that support gets the full view model. Any non-Tier1 license also
            // gets the full one, whatever its functionality.
            return (!_licenseStateProvider.IsTier1 || licenseState.HasSupportedFunctionality(SupportedFunctionality.KatasPlatformSupport)) ?
                _container.Resolve<EdrOptimumComponentViewModel>() :
                _container.Resolve<EdrOptimumBasicComponentViewModel>();
        }
    }
}
