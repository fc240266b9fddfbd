/*
 * Accepts an INotificationsHandler through AttachHandler and exposes ShowTfuWizard as an awaitable
 * Task, unlike the handler's void version.
 */
using System.Threading.Tasks;
using NorveVia.Kis.UI.Alerts.ViewModel;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation.Notifications
{
    public interface INotificationsInMainWindowLauncher
    {
        void AttachHandler(INotificationsHandler handler);

        Task ShowTfuWizard();
    }
}
