/*
 * Base for main-window navigation items that hide themselves while a license activation is in
 * progress. Visibility combines the base flag with the license state. Between Activate and
 * Deactivate, a license-info subscription raises IsVisible change notifications so that bound
 * views read it again.
 */
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Navigation;

using System.Windows;

using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    public abstract class ActivationDependentNavigationItem<TView> : MainWindowNavigationItem<TView>
        where TView : FrameworkElement
    {
        private readonly LicenseStateService _licenseStateService;

        protected ActivationDependentNavigationItem(Regions regions, ViewLauncher viewLauncher, LicenseStateService licenseStateService)
            : base(regions, viewLauncher)
        {
            Guard.ArgumentIsNotNull(licenseStateService, nameof(licenseStateService));

            _licenseStateService = licenseStateService;
        }

        public override bool IsVisible
        {
            // Before the license service is initialized the item stays visible. It is hidden only
            // once a license type is known and that type marks activation in progress.
            get => base.IsVisible && (!_licenseStateService.IsInitialized || !_licenseStateService.LicenseType.IsActivationInProgressLicense);
        }

        public override void Activate()
        {
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;

            base.Activate();
        }

        public override void Deactivate()
        {
            _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;

            base.Deactivate();
        }

        /// <summary>
        /// Both license arguments are ignored; the handler only prompts a re-read of IsVisible.
        /// </summary>
        private void OnLicenseInfoChanged(BaseLicenseType a, BaseLicenseType __) => RaisePropertyChanged(nameof(IsVisible));
    }
}
