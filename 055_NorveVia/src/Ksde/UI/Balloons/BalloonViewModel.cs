/*
 * Backs a balloon window with the notification and two user commands. Both commands change
 * notification settings and then set CloseWindowFlag to true. The window is expected to watch that
 * flag to know when to close.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Bl.Notifications;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Ksde.UI.Balloons
{
    public class BalloonViewModel : BaseViewModel
    {
        public BalloonViewModel(BalloonNotification notification,
                                INotificationSettingsProvider balloonNotificationSettings,
                                INotificationSettingsFacadeFactory factory)


        {
            Guard.ArgumentIsNotNull(notification);

            Guard.ArgumentIsNotNull(balloonNotificationSettings);
            Guard.ArgumentIsNotNull(factory);

            _balloonNotification = notification;

            // Clears every hidden-notification setting, not just this balloon's, and then asks the
            // window to close.
            RestoreAllCommand = new DelegateCommand(() =>
            {
                balloonNotificationSettings.ResetAllHidden();
                CloseWindowFlag = true;
            });

            DontShowAgainCommand = new DelegateCommand(() =>
            {
                // A facade is fetched on each execution, always for the Default component id. Only
                // the Balloon sink of this NotificationId is switched off, so other sinks for the
                // same notification are left alone.
                var notificationSettingsFacade = factory.GetNotificationSettingsFacade((uint)NotificationComponentId.Default);
                notificationSettingsFacade.SetNotificationSinkEnabled(notification.NotificationId, NotificationSinkType.Balloon, false);
                CloseWindowFlag = true;
            });
        }


        public BalloonNotification BalloonNotification
        {
            get { return _balloonNotification; }
        }

        public bool CloseWindowFlag
        {
            get { return _closeWindowFlag; }
            // Raises PropertyChanged on every assignment, even when the value is unchanged.
            set
            {
                _closeWindowFlag = value;
                RaisePropertyChanged(nameof(CloseWindowFlag));
            }
        }

        public ICommand DontShowAgainCommand { get; private set; }

        public ICommand RestoreAllCommand { get; private set; }

        private readonly BalloonNotification _balloonNotification;

        private bool _closeWindowFlag;
    }
}
