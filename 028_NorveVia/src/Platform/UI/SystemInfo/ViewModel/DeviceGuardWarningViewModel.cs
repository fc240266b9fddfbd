using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Platform.UI.SystemInfo.ViewModel
{
    /// <summary>
    /// The Device Guard warning window's view model: the OS name, as the Device Guard balloon shows
    /// it, and the command that opens the Device Guard help link in the default browser.
    /// </summary>
    public sealed class DeviceGuardWarningViewModel : BaseViewModel
    {
        public DeviceGuardWarningViewModel(ProductUrlProvider urlProvider)
        {
            Guard.ArgumentIsNotNull(urlProvider);

            OsName = OsVersionInfoProvider.GetOSName()
                         .Lift(nameInfo => $"{nameInfo.Name} {nameInfo.Version}")
                         .GetStringOrEmpty();
            ShowDeviceGuardInfo = new NavigateExternalCommand(
                () => WebBrowserLauncher.OpenInDefaultBrowserAsync(urlProvider.DeviceGuardSupportLink()));
        }

        public string OsName { get; }

        public ICommand ShowDeviceGuardInfo { get; }
    }
}
