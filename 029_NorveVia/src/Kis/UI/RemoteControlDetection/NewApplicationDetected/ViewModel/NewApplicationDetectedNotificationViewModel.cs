/*
 * Backs the new-application alert popup, built from the DTO the notification handler produced. It
 * formats the application label, fixes the severity at Alert and exposes Skip and Show commands.
 * Both commands finish by calling Close. Close does not touch any window; it raises a change of
 * IsCloseRequested, leaving the view side to react to it. Show first opens the remote-control
 * detection list through the navigator and only then requests closing.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Notifications;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.RemoteControlDetection;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.ViewNavigation.WindowParameters;
using NorveVia.UI.Services.ViewNavigation.ViewParameters;
using NorveVia.UI.Services.Windows;
using CoreRes = NorveVia.UI.Core.Res.Resources;

namespace NorveVia.Kis.UI.RemoteControlDetection.NewApplicationDetected.ViewModel
{
    [UiEventStatisticsAttribute]
    public class NewApplicationDetectedNotificationViewModel : SpecialAlertViewModel
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("PremiumSupport");

        private readonly NewApplicationDetectedDto _newAppDetectedInfo;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="newAppDetectedInfo">The new application detected notification.</param>
        /// <param name="productType">Тип продукта</param>
        /// <param name="viewNavigator">Навигатор</param>
        public NewApplicationDetectedNotificationViewModel(
            NewApplicationDetectedDto newAppDetectedInfo,
            ProductType productType,
            IViewNavigator viewNavigator)
        {
            // The navigator is captured by the Show lambda rather than stored in a field, so it is
            // checked here before any command can run.
            Guard.ArgumentIsNotNull(newAppDetectedInfo, nameof(newAppDetectedInfo));
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

            _newAppDetectedInfo = newAppDetectedInfo;

            ProductType = productType;
            Severity = NotificationSeverity.Alert;
            // For Name "Foo" and Vendor "Bar" the label is "Foo (Bar)". When the lookup failed and
            // both are null, interpolation turns them into empty text and the label is " ()".
            DetectedApplication = $"{newAppDetectedInfo.ApplicationName} ({newAppDetectedInfo.ApplicationVendor})";

            // Skip only logs and requests closing; it leaves the application list and settings
            // unchanged.
            SkipCommand = new DelegateCommand(
                () =>
                {
                    Tracer.TraceInformation($"{nameof(NewApplicationDetectedNotificationViewModel)}: {nameof(SkipCommand)}");
                    Close();
                });

            ShowCommand = new DelegateCommand(
                () =>
                {
                    Tracer.TraceInformation($"{nameof(NewApplicationDetectedNotificationViewModel)}: {nameof(ShowCommand)}");
                    // The list is opened before Close, so the navigation happens even though the
                    // popup is about to go away.
                    viewNavigator.ShowRemoteControlDetectionList();
                    Close();
                });
        }

        /// <summary>
        /// Типа продукта. KIS или Tracker
        /// </summary>
        public ProductType ProductType { get; }

        /// <summary>Важность уведомления.</summary>
        public NotificationSeverity Severity { get; }

        /// <summary> The show command </summary>
        public ICommand ShowCommand { get; }

        /// <summary> The skip command </summary>
        public ICommand SkipCommand { get; }

        /// <summary>
        /// Goes from false to true once and is never reset, so a second command invocation only
        /// raises the change notification again.
        /// </summary>
        public bool IsCloseRequested { get; private set; }

        public string DetectedApplication { get; }

        /// <summary>
        /// Raises the notification explicitly because the setter itself does not notify.
        /// </summary>
        private void Close()
        {
            IsCloseRequested = true;
            RaisePropertyChanged(nameof(IsCloseRequested));
        }
    }
}
