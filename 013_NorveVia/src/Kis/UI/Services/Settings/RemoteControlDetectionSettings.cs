/*
 * Settings for the RemoteControlDetection monitoring task, whose reported Enabled state also
 * depends on the application control settings taken from IPlatformSettingsManager. The object
 * listens to those settings' Changed event and calls its own Notify. This matters because a change
 * there can change this object's Enabled value without any change to the task itself.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.RemoteControlDetection;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;
using TaskSettings = NorveVia.Platform.NativeInterop.Eka.Bl.RemoteControlDetection.TaskSettings;

namespace NorveVia.Kis.UI.Services.Settings
{
    public sealed class RemoteControlDetectionSettings : MonitoringTaskSettingsBase<TaskSettings>
    {
        private readonly PragueProfileSettings<CHipsSettings> _applicationControlSettings;

        public RemoteControlDetectionSettings(SettingsKind settingsKind, ISettingsManagerStatisticsService statistics, ITaskManager taskManager, ITaskConfigurationEventsSubscription configurationEventsSubscription, TaskModifiersHolder taskSettingModifiersHolder, IPlatformSettingsManager settingsManager, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind,
                   statistics,
                   taskManager,
                   configurationEventsSubscription,
                   ProfileNameConverter.NativeNameToString(ProfileName.RemoteControlDetection),
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {
            Guard.ArgumentIsNotNull(settingsManager);

            this._applicationControlSettings = settingsManager.ApplicationControlSettings;

            this.SubscribeOnSettingsChanged(this._applicationControlSettings);
        }

        public override bool Enabled
        {
            // Both flags must be true. For example, base.Enabled true with application control
            // disabled reads as false. The setter below writes only the task's own flag, so
            // reading back after setting true can still give false.
            get { return this._applicationControlSettings.Enabled && base.Enabled; }
            set { base.Enabled = value; }
        }

        private void OnChanged(object sender, EventArgs e)
        {
            this.Notify();
        }

        private void SubscribeOnSettingsChanged<TSettings>(ISettings<TSettings> settingsController)
        {
            // The handler is wrapped by WeakEventHandler.Wrap, which also receives a lambda that
            // removes the wrapped handler from settingsController.Changed, so the wrapper is able
            // to detach itself.
            settingsController.Changed += WeakEventHandler.Wrap(this.OnChanged, eh => settingsController.Changed -= eh);
        }
    }
}
