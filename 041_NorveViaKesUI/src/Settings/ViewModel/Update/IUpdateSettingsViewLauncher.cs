/*
 * Opens the update settings, or the update sources page for a committable update task settings
 * value and its deferred changes.
 */
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kes.UI.Settings.ViewModel.Update
{
    public interface IUpdateSettingsViewLauncher
    {
        void ShowUpdateSettings();

        void ShowUpdateSources(ICommitableConfigurableValue<UpdateTaskSettings> settings, IDefferedChangesViewModel defferedChanges);
    }
}
