/*
 * Groups the events of one severity and shows their flags as aggregate checkboxes. One child row
 * is built for each pair of current and default records. The group listens to each child's
 * PropertyChanged and re-raises flag changes under the same name, so its checkboxes follow edits
 * made on single rows. Getters report true only when all children agree, and setters push the
 * value to every child. LoadPreset detaches from the children while they are reloaded, then
 * refreshes the group once.
 */
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.UI.Settings.ViewModel.Interface.Notifications;
using NorveVia.Kis.UI.Settings.Contracts.ApplicationSettings.Notifications;
using NorveVia.Kis.UI.Services.Settings.Notifications;
using Notifications = NorveVia.Platform.NativeInterop.Notifications;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Linq;

namespace NorveVia.Kis.UI.Settings.ViewModel.Interface.Notifications
{
    public class NotificationSeverityGroupViewModel : NotificationNode
    {
        public NotificationSeverityGroupViewModel(
            IEventNotificationsPresetApplier eventNotificationsPresetApplier,
            IList<EventNotifications> notifications,
            IList<EventNotifications> defaultNotifications,
            NotificationSeverity severity,
            ProductType productType,
            Func<IEventNotificationsPresetApplier, EventNotificationsPair, ProductType, EventNotificationViewModel> eventNotificationViewModelFactory)
        {
            Guard.ArgumentIsNotNull(eventNotificationViewModelFactory);

            // Zip stops at the shorter list, so 5 records with 4 defaults yield 4 rows. ToList
            // keeps one set of child instances, so every later enumeration subscribes to and edits
            // the same objects.
            Notifications = notifications
                .Zip(defaultNotifications, (notification, defaultNotification) => new EventNotificationsPair(notification, defaultNotification))
                .Select((notificationsPair) => eventNotificationViewModelFactory(eventNotificationsPresetApplier, notificationsPair, productType))
                .ToList();

            Subscribe();

            Severity = severity;

            // Computed once, since a child's editability depends only on its readonly product type
            // and id. The group is editable when at least one child is.
            _isSaveToLocalLogEditableFlag = Notifications.Any((n) => n.IsSaveToLocalLogEditable);
            _isShowBallonEditableFlag = Notifications.Any((n) => n.IsShowBalloonEditable);
        }

        public NotificationSeverity Severity { get; }

        public IEnumerable<EventNotificationViewModel> Notifications { get; }

        public override bool SendEmail
        {
            // All returns true for an empty group, so a severity with no events shows as checked.
            get => Notifications.All((n) => n.SendEmail);
            set => Notifications.ForEach((n) => n.SendEmail = value);
        }

        public override bool ShowBalloon
        {
            // Locked children count as true, so with three children where one locked child is
            // false and two are true, the group shows true.
            get => Notifications.All((n) => n.IsShowBalloonEditable ? n.ShowBalloon : true);
            set
            {
                if (!IsShowBalloonEditable)
                    return;
                // Locked children skip the write through their own guard.
                Notifications.ForEach((n) => n.ShowBalloon = value);
            }
        }

        public override bool SaveToWindowsEventLog
        {
            get => Notifications.All((n) => n.SaveToWindowsEventLog);
            set => Notifications.ForEach((n) => n.SaveToWindowsEventLog = value);
        }

        public override bool SaveToLocalLog
        {
            get => Notifications.All((n) => n.IsSaveToLocalLogEditable ? n.SaveToLocalLog : true);
            set {
                if (!IsSaveToLocalLogEditable)
                    return;
                Notifications.ForEach((n) => n.SaveToLocalLog = value);
            }
        }

        public override bool IsShowBalloonEditable => _isShowBallonEditableFlag;

        public override bool IsSaveToLocalLogEditable => _isSaveToLocalLogEditableFlag;
        public void LoadPreset(PresetType presetType)
        {
            // Detaching prevents each child's full refresh from being relayed one at a time, and
            // the single RaiseAllPropertiesChanged below replaces them.
            Unsubscribe();
            // Severity is passed so the applier can shape the preset for this group's level.
            Notifications.ForEach((n) => n.LoadPreset(presetType, Severity));
            Subscribe();
            RaiseAllPropertiesChanged();
        }

        private void Subscribe()
        {
            Notifications.ForEach((n) => n.PropertyChanged += UpdateNotifications);
        }

        private void Unsubscribe()
        {
            Notifications.ForEach((n) => n.PropertyChanged -= UpdateNotifications);
        }

        private void UpdateNotifications(object? sender, PropertyChangedEventArgs e)
        {
            // Only flag names are relayed, and because child and group share these property names,
            // the group's aggregate getter is re-read.
            if (UpdatableProperties.Contains(e.PropertyName)) {
                RaisePropertyChanged(e.PropertyName);
            }
        }

        private static readonly string[] UpdatableProperties =
        {
            nameof(SendEmail),
            nameof(ShowBalloon),
            nameof(SaveToWindowsEventLog),
            nameof(SaveToLocalLog),
        };

        private bool _isShowBallonEditableFlag;

        private bool _isSaveToLocalLogEditableFlag;
    }
}
