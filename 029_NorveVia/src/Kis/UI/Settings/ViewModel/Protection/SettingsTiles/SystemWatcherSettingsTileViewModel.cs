/*
 * Binds a switch tile to the Enabled flag of a system watcher settings controller and applies each
 * toggle straight away. The tile reads its state back from the controller.
 */
using System;
using System.Security;
using NorveVia.Platform.NativeInterop.Eka.Sw;
using NorveVia.Platform.UI.Protection.ViewModel;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.TasksAndSettings;
using ViewModel;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SettingsTiles
{
    /// <summary>
    /// Represents system watcher settings tile.
    /// </summary>
    public sealed partial class SystemWatcherSettingsTileViewModel : SwitchSettingsTileViewModel
    {
        protected override bool GetState() => _systemWatcherSettingsController.Enabled;

        protected override void SetState(bool enabled)
        {
            SetEnabledInternal(enabled);
            // Only turning the switch off re-raises IsOn, so the switch re-reads GetState. Turning
            // it on raises nothing here.
            if (!enabled)
            {
                RaisePropertyChanged(nameof(IsOn));
            }
        }

        private void SetEnabledInternal(bool enabled)
        {
            _systemWatcherSettingsController.Enabled = enabled;
            _systemWatcherSettingsController.ApplyChanges();
            // Any edits still pending after the apply are rolled back rather than left for a later
            // apply.
            if (_systemWatcherSettingsController.HasChanges)
                _systemWatcherSettingsController.RevertChanges();
        }

        /// <summary>
        /// A change to any task setting refreshes every bound property, IsOn included through
        /// GetState.
        /// </summary>
        private void OnTaskSettingsChanged(object sender, EventArgs e)
            => RaiseAllPropertiesChanged();
    }
}
