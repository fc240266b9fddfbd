/*
 * Backs the log inspector settings page. The base class receives the manager's log inspector
 * settings and the name "LogInspector", and IsEnabled is bound to the settings' Enabled value.
 */
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.Resources;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector;
using NorveVia.UI.Core.Services.Resources;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.LogInspector
{
    public sealed class LogInspectorSettingsViewModel : CompatibilityLayerSettingsViewModel<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.LogInspector.Settings>
    {
        public LogInspectorSettingsViewModel(IKesSettingsManager settingsManager, KesViewNavigator viewNavigator)
            : base(Guard.EnsureArgumentIsNotNull(settingsManager).LogInspectorSettings, "LogInspector")
        {
            // Each click begins a new commitable transaction on SettingsMonitor and passes it,
            // with this view model, to the navigator, so the opened rules page works on its own
            // transaction that it can commit or discard.
            EditPredefinedRulesCommand = new DelegateCommand(() => viewNavigator.ShowPredefinedRulesSettingsPage(SettingsMonitor.BeginCommitableTransaction(), this));
            EditCustomRulesCommand = new DelegateCommand(() => viewNavigator.ShowCustomRulesSettingsPage(SettingsMonitor.BeginCommitableTransaction(), this));

            Bind(nameof(IsEnabled), s => s.Enabled.Value);
        }


        public System.Windows.Input.ICommand EditPredefinedRulesCommand { get; }

        public System.Windows.Input.ICommand EditCustomRulesCommand { get; }

    }
}
