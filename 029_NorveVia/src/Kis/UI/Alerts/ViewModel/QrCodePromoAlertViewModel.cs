/*
 * Builds the view model for a promotional QR code alert with three alert commands. Closing and
 * choosing not to show again only write a trace line in their own actions. Protecting mobile
 * devices opens ShareLicensePage in the main window through NavigationInMainWindow.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.Kis.UI.Ucp.View;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Alerts;
    using NorveVia.UI.Platform.Services.Alerts.ViewModel;
    using NorveVia.UI.Platform.Services.ViewNavigation;
    using System.Windows.Input;

    public sealed class QrCodePromoAlertViewModel : BaseAlertViewModel
    {
        public QrCodePromoAlertViewModel(IParameterizedAlertContext<QrCodePromoAlert> context, NavigationInMainWindow launcher)
        {
            Guard.ArgumentIsNotNull(context);
            Guard.ArgumentIsNotNull(launcher);

            // Unlike the other alerts in this folder, none of these actions writes a result into
            // the request parameter.
            CloseCommand = new AlertCommand(context, () =>
            {
                AlertTracer.TraceInformation("Qr code promo alert is closed");
            });

            DontShowAgainCommand = new AlertCommand(context, () =>
            {
                AlertTracer.TraceInformation("Disable Qr-Code promo alert");
            });

            ProtectMobileDevicesCommand = new AlertCommand(context, () => launcher.ShowInMainWindow<ShareLicensePage>());
        }

        public ICommand ProtectMobileDevicesCommand { get; }

        public ICommand DontShowAgainCommand { get; }

        public ICommand CloseCommand { get; }
    }
}
