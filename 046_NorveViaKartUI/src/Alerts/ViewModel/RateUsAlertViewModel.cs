/*
 * View model for the rate-us alert. Rate runs inside an AlertCommand and opens the feedback
 * notification. Close is a plain DelegateCommand that marks the alert cancelled itself.
 */
#region Using Directives

using System.Windows.Input;

using NorveVia.Kart.UI.Services.Notifications;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

#endregion

namespace NorveVia.Kart.UI.Alerts.ViewModel
{
    public sealed class RateUsAlertViewModel : BaseAlertViewModel
    {
        public RateUsAlertViewModel(
            IParameterizedAlertContext<RateUsAlert> alertContext,
            INotificationsController notificationsController)
        {
            Guard.ArgumentIsNotNull(alertContext);
            Guard.ArgumentIsNotNull(notificationsController);

            RateCommand = new AlertCommand(
                alertContext,
                () =>
                {
                    AlertTracer.TraceInformation("Confirming 'Rate Us' alert");
                    // The feedback request goes to the notifications controller, so it appears as
                    // a separate notification, not within this alert.
                    notificationsController.ShowNotification(NotificationType.Feedback);
                });

            CloseCommand = new DelegateCommand(() =>
            {
                AlertTracer.TraceInformation("Canceling 'Rate Us' alert");
                // Close cancels the alert, where the KES trial alert's close postpones it.
                alertContext.TrySetCancelled();
            });
        }

        public ICommand CloseCommand { get; }
        public ICommand RateCommand { get; }
    }
}
