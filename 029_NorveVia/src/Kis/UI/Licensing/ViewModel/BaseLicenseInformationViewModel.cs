/*
 * Abstract base for license information pages that passes Prism navigation and activation calls on
 * to two child view models: the share-license view model given to the constructor and the status
 * panel supplied by the subclass. The subclass property must return a usable instance before any
 * of these calls arrive.
 */
using Prism.Regions;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense;
using NorveVia.Kis.UI.Licensing.ViewModel.MainLicenseNotificationPanel;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel
{
    public abstract class BaseLicenseInformationViewModel : BaseViewModel, IActivationAware, INavigationAware
    {
        protected static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");

        protected BaseLicenseInformationViewModel(ShareLicenseViewModel shareLicenseViewModel)
        {
            Guard.ArgumentIsNotNull(shareLicenseViewModel, nameof(shareLicenseViewModel));

            ShareLicense = shareLicenseViewModel;
        }

        public ShareLicenseViewModel ShareLicense { get; }

        public abstract BaseMainLicenseStatusPanelViewModel MainLicenseStatusPanelViewModel { get; }

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
            MainLicenseStatusPanelViewModel.OnNavigatedTo(navigationContext);
        }

        /// <summary>
        /// Returning true lets Prism reuse this existing instance for every navigation request to
        /// the view instead of creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
            MainLicenseStatusPanelViewModel.OnNavigatedFrom(navigationContext);
        }

        public virtual void Activate()
        {
            ShareLicense.Activate();
            MainLicenseStatusPanelViewModel.Activate();
        }

        public virtual void Deactivate()
        {
            ShareLicense.Deactivate();
            MainLicenseStatusPanelViewModel.Deactivate();
        }
    }
}
