/*
 * Exposes one native event-notification record as four bindable delivery flags: email, pop-up
 * balloon, Windows event log and local log. Each setter writes straight into the live record and
 * raises its own change notification. The balloon and local-log setters ignore the write when the
 * matching editable flag is false. LoadPreset has the preset applier rewrite the live record
 * against its default counterpart. It then turns locked flags off and raises one change
 * notification for all properties.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.Platform.UI.Settings.ViewModel.Interface.Notifications;
using NorveVia.Kis.UI.Settings.Contracts.ApplicationSettings.Notifications;
using NorveVia.Kis.UI.Services.Settings.Notifications;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

namespace NorveVia.Kis.UI.Settings.ViewModel.Interface.Notifications
{
    public class EventNotificationViewModel : NotificationNode
    {
        private readonly IEventNotificationsPresetApplier _eventNotificationsPresetApplier;
        /// <summary>
        /// Live record that every setter edits in place.
        /// </summary>
        private readonly EventNotifications _nativeNotification;
        /// <summary>
        /// Passed only to the preset applier, as the reference values a preset is built from.
        /// </summary>
        private readonly EventNotifications _defaultNativeNotification;
        private readonly ProductType _productType;

        public EventNotificationViewModel(
            IEventNotificationsPresetApplier eventNotificationsPresetApplier,
            EventNotificationsPair notificationsPair,
            ProductType productType
            )
        {
            _eventNotificationsPresetApplier = Guard.EnsureArgumentIsNotNull(eventNotificationsPresetApplier);
            _nativeNotification = Guard.EnsureArgumentIsNotNull(notificationsPair.Notification);
            _defaultNativeNotification = Guard.EnsureArgumentIsNotNull(notificationsPair.DefaultNotification);
            _productType = productType;
        }

        /// <summary>
        /// Also cast to KisNotifications to decide whether the balloon can be edited.
        /// </summary>
        public uint NotificationId => _nativeNotification.Id;

        public override bool SendEmail
        {
            get => _nativeNotification.SendEmail;
            set
            {
                _nativeNotification.SendEmail = value;
                RaisePropertyChanged(nameof(SendEmail));
            }
        }

        public override bool ShowBalloon
        {
            get => _nativeNotification.ShowBalloon;
            set
            {
                // When locked, the write is dropped and no change notification is raised.
                if (!IsShowBalloonEditable)
                    return;
                _nativeNotification.ShowBalloon = value;
                RaisePropertyChanged(nameof(ShowBalloon));
            }
        }

        public override bool IsShowBalloonEditable
        {
            get
            {
                // For Zennonix products the pop-up for LocalApplicationAdded is locked; every other
                // event stays editable.
                if (_productType.IsZennonix() && ((KisNotifications)NotificationId).In(KisNotifications.LocalApplicationAdded)) {
                    return false;
                }

                return true;
            }
        }

        public override bool SaveToWindowsEventLog
        {
            get => _nativeNotification.SaveToWindowsEventLog;
            set
            {
                _nativeNotification.SaveToWindowsEventLog = value;
                RaisePropertyChanged(nameof(SaveToWindowsEventLog));
            }
        }

        public override bool SaveToLocalLog
        {
            get => _nativeNotification.SaveToLocalLog;
            set
            {
                if (!IsSaveToLocalLogEditable)
                    return;
                _nativeNotification.SaveToLocalLog = value;
                RaisePropertyChanged(nameof(SaveToLocalLog));
            }
        }

        /// <summary>
        /// Always true here, so the local-log guard in the setter and in LoadPreset lets every
        /// write through.
        /// </summary>
        public override bool IsSaveToLocalLogEditable=>true;

        public void LoadPreset(PresetType presetType, NotificationSeverity currentSeverity)
        {
            // The applier receives the live record and edits it directly, so none of this class's
            // setters or their notifications run during a preset.
            _eventNotificationsPresetApplier.ApplyPreset(
                _nativeNotification,
                _defaultNativeNotification,
                presetType,
                currentSeverity
            );

            // The preset may switch the balloon on for a locked event, so it is forced off
            // directly on the record, where the setter would refuse the write.
            if (!IsShowBalloonEditable) {
                _nativeNotification.ShowBalloon = false;
            }

            if (!IsSaveToLocalLogEditable) {
                _nativeNotification.SaveToLocalLog = false;
            }

            // A single notification covers every flag the preset may have changed.
            RaiseAllPropertiesChanged();
        }
    }
}
