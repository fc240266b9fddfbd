/*
 * Builds the list of scanning-settings pages to show for the current product. Each page carries a
 * command that opens that page's settings view through the scan view launcher. In the constructor
 * the page enum's members are filtered by product type and feature availability, each surviving
 * page gets its command, and the result is stored in one observable collection. It also tracks
 * whether the scan feature is blocked by licensing, re-announcing that state whenever the feature
 * object raises a change.
 */
using System;
using System.Collections.ObjectModel;

using System.Linq;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;

using NorveVia.UI.Framework.Enumerables;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;

using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;

using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using ProductTypeValues = NorveVia.Platform.UI.Shell.Services.ProductType;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    /// <summary>
    /// Plain auto-properties: despite the BindableBase base class, assigning Page or
    /// NavigateToSettings raises no change notification.
    /// </summary>
    public class ScanningSettingsPageInfo : BindableBase
    {
        public ScanningSettingsPage Page { get; set; }
        public ICommand NavigateToSettings { get; set; }
    }

    public class ScanningSettingsViewModel : BindableBase
    {
        #region Constructors

        public ScanningSettingsViewModel(IScanViewLauncher scanViewLauncher, IProductFeaturesProvider productFeaturesProvider, ProductTypeValues productType)
        {
            Guard.ArgumentIsNotNull(scanViewLauncher, nameof(scanViewLauncher));
            Guard.ArgumentIsNotNull(productFeaturesProvider, nameof(productFeaturesProvider));

            _scanViewLauncher = scanViewLauncher;
            _productFeaturesProvider = productFeaturesProvider;
            _productType = productType;
            // The feature object is read once and kept. UnavailableLicenseStatus reads its
            // IsBlocked flag live on every get.
            _scanFeature = productFeaturesProvider.GetFeatureById(FeatureId.Scan);
            // The handler ignores what changed and simply re-announces UnavailableLicenseStatus,
            // so bindings re-read IsBlocked.
            _scanFeature.AddWeakHandled((sender, args) => RaisePropertyChanged(nameof(UnavailableLicenseStatus)));
            
            // The query is lazy, but the ObservableCollection constructor enumerates it at once,
            // so filtering and command creation happen exactly once, here.
            var components = EnumOperations.GetMembers<ScanningSettingsPage>().
                Where(IsAvailableInProductType).
                Select(page => new ScanningSettingsPageInfo {
                    Page = page,
                    NavigateToSettings = MakeShowSettingsCommand(page) });
            AvailableComponents = new ObservableCollection<ScanningSettingsPageInfo>(components);
        }

        #endregion

        #region Public properties

        public bool UnavailableLicenseStatus
        {
            get { return _scanFeature.IsBlocked; }
        }


        public ObservableCollection<ScanningSettingsPageInfo> AvailableComponents
        {
            get { return _availableComponents; }
            private set
            {
                _availableComponents = value;
                RaisePropertyChanged(nameof(AvailableComponents));
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Any page that reaches this switch without a case throws. Because it runs from the
        /// constructor, such a page would make construction itself fail unless
        /// IsAvailableInProductType filters it out first.
        /// </summary>
        private ICommand MakeShowSettingsCommand(ScanningSettingsPage page)
        {
            switch (page)
            {
                case ScanningSettingsPage.FullScan:
                    return new DelegateCommand(_scanViewLauncher.ShowFullScanSettings);
                case ScanningSettingsPage.CriticalAreaScan:
                    return new DelegateCommand(_scanViewLauncher.ShowCriticalAreaScanSettings);
                case ScanningSettingsPage.CustomScan:
                    return new DelegateCommand(_scanViewLauncher.ShowCustomScanSettings);
                case ScanningSettingsPage.ContextScan:
                    return new DelegateCommand(_scanViewLauncher.ShowContextScanSettings);
                case ScanningSettingsPage.IdleScan:
                    return new DelegateCommand(_scanViewLauncher.ShowIdleScanSettings);
                case ScanningSettingsPage.RemovableScan:
                    return new DelegateCommand(_scanViewLauncher.ShowRemovableScanSettings);
                case ScanningSettingsPage.VulnerabilityScan:
                    return new DelegateCommand(_scanViewLauncher.ShowVulnerabilityScanSettings);
                case ScanningSettingsPage.IntegrityScan:
                    return new DelegateCommand(_scanViewLauncher.ShowIntegrityScanSettings);
                default:
                    throw new ArgumentOutOfRangeException("View for scanning settings page not implemented: " + page.ToString());
            }
        }

        /// <summary>
        /// The checks run in order and the first match decides. For example, VulnerabilityScan on
        /// AppCtrl is rejected by the first check before the feature provider is consulted.
        /// IdleScan on AppCtrl skips the third check and falls through to true.
        /// </summary>
        private bool IsAvailableInProductType(ScanningSettingsPage page)
        {
            if (_productType == ProductTypeValues.AppCtrl && page == ScanningSettingsPage.VulnerabilityScan)
                return false;

            if (_productType != ProductTypeValues.AppCtrl && page == ScanningSettingsPage.IntegrityScan)
                return false;

            if (_productType != ProductTypeValues.AppCtrl && page == ScanningSettingsPage.IdleScan)
                return _productType.IsIdleScanAvailable();

            if (page == ScanningSettingsPage.VulnerabilityScan && !_productFeaturesProvider.IsFeatureAvailable(FeatureId.VulnerabilityScan))
                return false;

            return true;
        }

        #endregion

        #region Private and trivial fields

        private ObservableCollection<ScanningSettingsPageInfo> _availableComponents;

        private readonly IScanViewLauncher _scanViewLauncher;
        private readonly IProductFeaturesProvider _productFeaturesProvider;
        private readonly IProductFeature _scanFeature;
        private readonly ProductTypeValues _productType;

        #endregion
    }
}
