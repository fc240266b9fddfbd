/*
 * Combines two settings objects into one. The first is this on-demand PatchManagementTask settings
 * object with ProductDiscoveryTaskSettings; the second is an injected
 * PatchManagementProfileSettings that owns the Enabled flag. Apply, revert and save run on this
 * object first and then on the profile. The profile's Changed and HasChangesChanged events are
 * relayed through Notify and RaiseHasChangesChanged, and HasChanges is true when either part has
 * pending changes.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Modifiers;
using ITaskManager = NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager;

namespace NorveVia.Kis.UI.Services.Settings
{
    using Trace = System.Diagnostics.Trace;

    public sealed class PatchManagementSettings
    : OnDemandTaskSettingsBase<ProductDiscoveryTaskSettings>,
      IDeferredChanges
    {
        private readonly PatchManagementProfileSettings _enabledSettings;

        public PatchManagementSettings(SettingsKind settingsKind,
                                       ISettingsManagerStatisticsService statistics,
                                       ITaskManager taskManager,
                                       ITaskConfigurationEventsSubscription configurationEventsSubscription,
                                       IPragueStructureConverter pragueStructureConverter,
                                       TaskModifiersHolder taskSettingModifiersHolder,
                                       PatchManagementProfileSettings enabledSettings,
                                       Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
            : base(settingsKind,
                   statistics,
                   taskManager,
                   configurationEventsSubscription,
                   ProfileNameConverter.NativeNameToString(ProfileName.PatchManagementTask),
                   pragueStructureConverter,
                   taskSettingModifiersHolder,
                   settingsSavedNotifier)
        {
            Guard.ArgumentIsNotNull(enabledSettings);

            _enabledSettings = enabledSettings;
            // Both parts get IsBulkApply set to true, which keeps the profile in the same mode as
            // the object that drives it.
            _enabledSettings.IsBulkApply = true;
            IsBulkApply = true;
            // Relaying the profile's events makes edits to its Enabled flag reach this object's
            // listeners as changes of this object.
            _enabledSettings.Changed += OnPatchManagementProfileChanged;
            _enabledSettings.HasChangesChanged += OnHasChangesChanged;
        }

        public override bool Enabled
        {
            // Enabled lives only in the profile settings; the base task's own Enabled is neither
            // read nor written here.
            get { return _enabledSettings.Enabled; }
            set
            {
                Trace.TraceInformation($"set task {ProfileName.PatchManagementProfile} enabled = {value}");
                _enabledSettings.Enabled = value;
            }
        }

        /// <summary>
        /// Suppose there are no pending task changes but the Enabled flag has been edited: base
        /// gives false and the profile gives true, so the result is true.
        /// </summary>
        protected override bool HasChangesCore => base.HasChangesCore || _enabledSettings.HasChanges;

        protected override string Name => "PatchManagement settings";

        public override void ApplyChanges()
        {
            // The task settings are applied before the profile's; RevertChanges and SaveSettings
            // keep the same order.
            base.ApplyChanges();
            _enabledSettings.ApplyChanges();
        }

        public override void RevertChanges()
        {
            base.RevertChanges();
            _enabledSettings.RevertChanges();
        }

        protected override void SaveSettings(ISettingsContainer settingsContainer)
        {
            base.SaveSettings(settingsContainer);
            ((ISettingsSource)_enabledSettings).SaveSettings(settingsContainer);
        }

        /// <summary>
        /// The profile handles the save result first. Only on Success is HasChangesChanged raised
        /// here, and that happens before the base handler runs.
        /// </summary>
        protected override void OnSaveSettingsCompleted(ISettingsContainer settingsContainer,
                                                        SaveSettingsResult saveResult)
        {
            ((ISettingsSource)_enabledSettings).OnSaveSettingsCompleted(settingsContainer, saveResult);
            if (saveResult == SaveSettingsResult.Success)
            {
                this.RaiseHasChangesChanged();
            }
            base.OnSaveSettingsCompleted(settingsContainer, saveResult);
        }

        private void OnPatchManagementProfileChanged(object sender, EventArgs e)
        {
            Trace.TraceInformation("PatchManagementProfileSettings changed");
            this.Notify();
        }

        private void OnHasChangesChanged(object sender, EventArgs e)
        {
            this.RaiseHasChangesChanged();
        }
    }
}
