/*
 * Carries out user commands on balloon notifications: turning off one notification, turning off
 * all of them, and opening the notification settings view. Each disable first asks whether policy
 * locks the notification; if it does, only a warning is traced and nothing changes. Policy lock
 * state comes from GetNotificationsMandatories, a sequence of (notification ID, locked) pairs.
 * Here that sequence is empty, so no notification counts as locked. A single notification is
 * turned off through a per-component settings facade, and all notifications through the
 * notification settings provider.
 */
namespace NorveVia.UI.Platform.Balloons.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NorveVia.Platform.Common.Statistic.ProductEvents;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.NativeInterop.Structs.Kart.Balloons;
    using NorveVia.Platform.NativeInterop.Structs.Kart.PolicyServiceProtocol;
    using NorveVia.Platform.Ui.Framework.Statistics.UiEventStatistics;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services.Settings;
    using KscSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.ApplicationSettings.Settings;

    /// <summary>
    /// Gets handler for update settings.
    /// </summary>
    public class BalloonCommands
    {
        private readonly IBalloonViewLauncher _viewLauncher;
        private readonly ComponentTracer _tracer;
        private readonly INotificationSettingsProvider _balloonSettings;
        /// <summary>
        /// The factory is wrapped in Lazy, so it is only created when a single notification is
        /// first disabled.
        /// </summary>
        private readonly Lazy<INotificationSettingsFacadeFactory> _settingsFacadeFactory;
        private readonly ISettings<KscSettings> _applicationSettings;

        /// <summary>
        /// Constructor.
        /// </summary>
        public BalloonCommands(
            INotificationSettingsProvider balloonSettings,
            Lazy<INotificationSettingsFacadeFactory> settingsFacadeFactory,
            NorveVia.Platform.UI.Shell.Services.IPlatformSettingsManager settingsManager,
            IBalloonViewLauncher viewLauncher)
        {
            Guard.ArgumentIsNotNull(balloonSettings, nameof(balloonSettings));
            Guard.ArgumentIsNotNull(settingsFacadeFactory, nameof(settingsFacadeFactory));
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            this._tracer = ComponentTracer.Get("Balloon", this);
            this._balloonSettings = balloonSettings;
            this._settingsFacadeFactory = settingsFacadeFactory;
            this._applicationSettings = settingsManager.ApplicationSettings;
            this._viewLauncher = viewLauncher;
        }

        /// <summary>
        /// Whether the notification locked by policy.
        /// </summary>
        /// <param name="rawNotificationId">Native notification ID.</param>
        ///
        /// <returns>Returns status of ballon notification. True - lock, False - can disable.</returns>
        public bool IsLockedByPolicy(uint rawNotificationId)
        {
            // Policy entries are keyed by the unwrapped ID, not the raw native ID, so the raw
            // value must be unwrapped before the lookup.
            var notificationId = this.GetNotificationId(rawNotificationId);
            // The first pair whose ID matches decides; if none matches, the null-conditional chain
            // falls back to false. With the empty mandatories sequence the result is false for
            // every ID.
            return this.GetNotificationsMandatories()
                .FirstOrDefault(n => n.Item1 == notificationId)?.Item2 ?? false;
        }

        /// <summary>
        /// Whether at leas one notification locked by policy.
        /// </summary>
        /// <returns>True, if any notification is locked by policy; otherwise - false.</returns>
        public bool IsLockedAnyByPolicy()
        {
            return this.GetNotificationsMandatories().Any(n => n.Item2);
        }

        /// <summary>
        /// Disables the notification.
        /// </summary>
        /// <param name="notification">The notification.</param>
        public void Disable(BalloonNotification notification)
        {
            Guard.ArgumentIsNotNull(notification, nameof(notification));
            this.Disable(notification.RawNotificationId, notification.ComponentId);
        }

        /// <summary>
        /// Disables the balloon.
        /// </summary>
        /// <param name="rawNotificationId">Native notification ID.</param>
        /// <param name="componentId">Component ID.</param>
        public void Disable(uint rawNotificationId, uint componentId)
        {
            // A locked notification is left enabled, and the caller gets no signal apart from the
            // traced warning.
            if (this.IsLockedByPolicy(rawNotificationId))
            {
                this._tracer.TraceWarning($"Disabling the notification '{rawNotificationId}' locked by policy.");
                return;
            }
            
            // The production event is traced before the sink changes, so it records the user's
            // request even if the settings call then throws.
            BalloonTracer.TraceProductionEvent(rawNotificationId, OperationType.Disabled, ActionInitiator.User);
            var sink = this.GetNotificationSettings(componentId);
            // Only the Console sink of this notification is switched off, and the raw ID is used
            // here, unlike the unwrapped ID used for the policy check.
            sink.SetNotificationSinkEnabled(rawNotificationId, (uint)ComponentPlatformSinkType.Console, false);
        }

        /// <summary>
        /// Disables the balloon notifications.
        /// </summary>
        public void DisableAllNotifications()
        {
            // A lock on even one notification blocks the global switch, because turning everything
            // off would also silence that locked one.
            if (this.IsLockedAnyByPolicy())
            {
                this._tracer.TraceWarning("Disabling the notifications locked by policy.");
                return;
            }

            this._balloonSettings.SetNotificationsEnabled(false);
        }

        /// <summary>
        /// Displays the notification settings.
        /// </summary>
        public void ShowNotificationSettings()
        {
            this._viewLauncher.ShowNotificationsSettings();
        }

        private uint GetNotificationId(uint rawNotificationId)
        {
            return rawNotificationId.UnwrapNotificationId();
        }

        private INotificationSettingsFacade GetNotificationSettings(uint componentId)
        {
            // Each call asks the factory for the facade of the given component, so disabling
            // notifications of different components goes through different facades.
            return this._settingsFacadeFactory.Value.GetNotificationSettingsFacade(componentId);
        }

        private IEnumerable<Tuple<uint, bool>> GetNotificationsMandatories()
        {
            // An empty sequence means IsLockedByPolicy returns false for every ID and
            // IsLockedAnyByPolicy returns false.
            return Array.Empty<Tuple<uint, bool>>();
        }
    }
}
