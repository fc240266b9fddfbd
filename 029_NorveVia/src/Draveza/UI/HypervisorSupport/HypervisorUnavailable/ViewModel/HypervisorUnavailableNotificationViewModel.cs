/*
 * Presents a hypervisor-unavailable alert as an error-level view model whose bound properties come
 * from the notification and the constructor arguments. Two commands drive the only user actions:
 * remind-later re-enables the notification through the hypervisor status service, and learn-more
 * opens a help URL in the default browser. Both commands end by calling Close. Close sets
 * IsCloseRequested and raises its change notification, so a bound view can react and dismiss
 * itself.
 */
using NorveVia.Kis.UI.Notifications;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using System.Windows.Input;

namespace NorveVia.Kis.UI.HypervisorSupport.HypervisorUnavailable.ViewModel
{
    [UiEventStatistics]
    public class HypervisorUnavailableNotificationViewModel : SpecialAlertViewModel
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("SafeMoney");

        private readonly HypervisorUnavailableUiNotification _notification;
        public HypervisorUnavailableNotificationViewModel(HypervisorUnavailableUiNotification notification, IHypervisorStatus hypervisorStatus, ProductUrlProvider productUrlProvider, ProductType productType, OpenUrlInDefaultBrowser openUrlInDefaultBrowser)
        {
            Guard.ArgumentIsNotNull(notification);
            Guard.ArgumentIsNotNull(hypervisorStatus);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(openUrlInDefaultBrowser);

            _notification = notification;
            ProductType = productType;
            // The reason is read once from the notification at construction and does not follow
            // later changes to it.
            Reason = notification.HypervisorSupportState;
            Severity = NotificationSeverity.Error;

            RemindLaterCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("HypervisorUnavailable: remind later");
                // EnableNotification is called on the status service before Close, so the alert
                // can be raised again.
                hypervisorStatus.EnableNotification();
                Close();
            });

            LearnMoreCommand = new NavigateExternalCommand(() =>
            {
                Tracer.TraceInformation("HypervisorUnavailable: learn more about hypervisor");
                var url = productUrlProvider.HypervisorUnavailableHelpUrl();
                // The view model's runtime type name is passed to the browser service together
                // with the URL.
                openUrlInDefaultBrowser.OpenExternalUrl(url, GetType().Name);
                Close();
            });
        }

        public ProductType ProductType { get; }
        public NotificationSeverity Severity { get; }
        public HypervisorSupportState Reason { get; }
        public ICommand LearnMoreCommand { get; }
        public ICommand RemindLaterCommand { get; }
        public bool IsCloseRequested { get; private set; }

        /// <summary>
        /// Close only sets a flag; the property-change event on IsCloseRequested is the sole
        /// signal, and nothing here ever sets the flag back to false.
        /// </summary>
        private void Close()
        {
            IsCloseRequested = true;
            RaisePropertyChanged(nameof(IsCloseRequested));
        }
    }
}
