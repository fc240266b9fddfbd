/*
 * Backs the premium congratulation interaction. It offers a command that opens the download link
 * from the URL provider in the default browser. While the interaction runs, it listens for license
 * changes. The subscription is added in OnInteractionStarted and removed in
 * OnInteractionCompleted, so the handler lives for one interaction only. When a changed license
 * reports a disabled product, Handle is passed to Executers.InUiAsync.
 */
using System.Windows.Input;
using NorveVia.Zalsalio.UI.License.Services;
using NorveVia.Zalsalio.UI.Services;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Zalsalio.UI.B2C.License.ViewModel
{
    public class PremiumCongratulationInteractionObject : InteractionObject
    {
        private readonly IWebBrowserManager _webBrowserManager;
        private readonly IUrlProvider _urlProvider;
        private readonly ILicenseManager _licenseManager;

        public PremiumCongratulationInteractionObject(IWebBrowserManager webBrowserManager,
            IUrlProvider urlProvider,
            ILicenseManager licenseManager)
        {
            _webBrowserManager = Guard.EnsureArgumentIsNotNull(webBrowserManager, nameof(webBrowserManager));
            _urlProvider = Guard.EnsureArgumentIsNotNull(urlProvider, nameof(urlProvider));
            _licenseManager = Guard.EnsureArgumentIsNotNull(licenseManager, nameof(licenseManager));
            
            OpenOtherDevicesLinkCommand = new DelegateCommand(OpenOtherDevicesLink);
        }

        public ICommand OpenOtherDevicesLinkCommand { get; }

        protected override void OnInteractionStarted()
        {
            // This must be balanced by the removal in OnInteractionCompleted; otherwise the
            // license manager's event would keep this object alive and keep calling it.
            _licenseManager.OnLicenseInfoChangedEvent += OnLicenseInfoChanged;
        }

        protected override void OnInteractionCompleted()
        {
            _licenseManager.OnLicenseInfoChangedEvent -= OnLicenseInfoChanged;
        }

        private void OnLicenseInfoChanged(LicenseInfo license)
        {
            if (license.ProductStatus == ProductStatus.PS_Disabled)
            {
                // Handle is not called on the event's thread but passed to Executers.InUiAsync,
                // and any other product status is ignored.
                Executers.InUiAsync(Handle);
            }
        }

        private void OpenOtherDevicesLink()
        {
            _webBrowserManager.OpenInDefaultBrowser(_urlProvider.GetDownloadZalsalioLink());
        }
    }
}
