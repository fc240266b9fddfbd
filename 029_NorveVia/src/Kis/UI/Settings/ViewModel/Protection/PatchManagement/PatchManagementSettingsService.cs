/*
 * Keeps a single flag, IsScheduleEnabled, true when the patch management settings are enabled and
 * the product setting EnablePatchManagementBackgroundScan is also on. The constructor checks the
 * component status first. Only if the patch management component is available does it store and
 * subscribe to the patch settings and compute the flag once. SettingsChanged is raised only when
 * the flag actually flips, so listeners see transitions, not every settings save.
 */
using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.PatchManagement {
    public sealed class PatchManagementSettingsService {
        private readonly PatchManagementSettings _patchManagementSettings;
        /// <summary>
        /// Read again on every recompute through GetSettings, so the background-scan value is never
        /// cached here.
        /// </summary>
        private readonly PragueProfileSettings<BLSettings> _productSettings;


        public PatchManagementSettingsService(ISettingsManager settingsManager, ProtectionComponentInfoProvider protectionComponentInfoProvider) {
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(protectionComponentInfoProvider);
            _productSettings = settingsManager.ProductSettings;
            _productSettings.IsBulkApply = true;
            if (protectionComponentInfoProvider.GetComponentStatus(ProtectionComponentType.PatchManagement).StatusToIsAvailable()) {
                // The field is assigned inside the call, so UpdateTaskSettings on the next line
                // already sees non-null settings.
                Subscribe(_patchManagementSettings = settingsManager.PatchManagementSettings);
                UpdateTaskSettings();
            }
        }


        private void Subscribe(PatchManagementSettings settings) {
            // The handler is wrapped weakly, and the lambda tells the wrapper how to detach itself
            // from settings.Changed.
            settings.Changed += WeakEventHandler.Wrap(UpdateTaskSettings, h => settings.Changed -= h);
        }

        public event Action SettingsChanged;

        public void UpdateTaskSettings() {
            // Null when the component was unavailable at construction, so the flag then stays
            // false and no event fires.
            if (_patchManagementSettings == null) {
                return;
            }
            var flag = _patchManagementSettings.Enabled && _productSettings.GetSettings().EnablePatchManagementBackgroundScan;
            // Example: Enabled true but background scan false gives false; if the flag was already
            // false, nothing is raised.
            if (IsScheduleEnabled != flag) {
                IsScheduleEnabled = flag;
                SettingsChanged?.Invoke();
            }
        }

        private void UpdateTaskSettings(object sender, EventArgs e) {
            UpdateTaskSettings();
        }

        public bool IsScheduleEnabled {
            get;
            private set;
        }
    }
}
