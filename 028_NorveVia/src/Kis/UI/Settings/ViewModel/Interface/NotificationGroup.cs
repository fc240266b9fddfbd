/*
 * Holds one notification group for the settings page: its pane identifier, its report group and a
 * lazily built NotificationsViewModel. That view model is created the first time
 * NotificationsViewModel or LoadPreset is used. It receives this group's slice of both the current
 * and default notification presets, mapped for the pane and product type, together with the
 * matching settings task id.
 */
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings.Notifications;
using NorveVia.Kis.UI.Settings.ViewModel.Interface.Notifications;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.UI.Settings.Services;
using NorveVia.Platform.UI.Settings.ViewModel.Interface.Notifications;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using System;
using PresetType = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.PresetType;

namespace NorveVia.Kis.UI.Settings.ViewModel.Interface
{
    public sealed class NotificationGroup
    {
        private readonly ProductType _productType;
        private readonly Lazy<NotificationsViewModel> _notificationsViewModel;

        public NotificationGroup(
            OptionalService<IReportInfoProvider> optionalReportInfoProvider,
            IEventNotificationsPresetApplier eventNotificationsPresetApplier,
            IProductFeaturesProvider productFeatureProvider,
            NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Notifications notifications,
            ProductType productType,
            EventsPaneType groupId,
            ReportGroup group,
            Func<IEventNotificationsPresetApplier, EventNotificationsPair, ProductType, EventNotificationViewModel> eventNotificationViewModelFactory)
        {
            // The lazy factory uses these arguments only on first access, so checking them here
            // reports a null argument at construction instead.
            Guard.ArgumentIsNotNull(optionalReportInfoProvider);
            Guard.ArgumentIsNotNull(eventNotificationsPresetApplier);
            Guard.ArgumentIsNotNull(productFeatureProvider);
            Guard.ArgumentIsNotNull(notifications);
            Guard.ArgumentIsNotNull(eventNotificationViewModelFactory);

            GroupId = groupId;
            ComponentGroup = group;
            _productType = productType;

            // notifications.Preset and DefaultPreset are read when the factory runs, not now, so
            // the view model sees the presets as they are at first access.
            _notificationsViewModel = new Lazy<NotificationsViewModel>(() => new NotificationsViewModel(
                optionalReportInfoProvider,
                eventNotificationsPresetApplier,
                productFeatureProvider,
                NotificationSettingsMapHelper.GetSettings(notifications.Preset, GroupId, _productType),
                NotificationSettingsMapHelper.GetSettings(notifications.DefaultPreset, GroupId, _productType),
                productType,
                NotificationSettingsMapHelper.GetSettingsTaskId(GroupId, _productType),
                eventNotificationViewModelFactory));
        }

        public EventsPaneType GroupId { get; }

        public ReportGroup ComponentGroup { get; }

        /// <summary>
        /// First access creates the view model, and later accesses return the same instance.
        /// </summary>
        public NotificationsViewModel NotificationsViewModel => _notificationsViewModel.Value;

        /// <summary>
        /// Creates the view model if it does not exist yet, then hands the preset load to it.
        /// </summary>
        public void LoadPreset(PresetType preset)
        {
            _notificationsViewModel.Value.LoadPreset(preset);
        }
    }
}
