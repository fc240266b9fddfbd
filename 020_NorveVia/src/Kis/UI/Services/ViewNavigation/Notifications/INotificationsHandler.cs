/*
 * Handler that INotificationsInMainWindowLauncher.AttachHandler accepts; its one member shows the
 * TFU wizard synchronously.
 */
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation.Notifications
{
    public interface INotificationsHandler
    {
        void ShowTfuWizard();
    }
}
