using NorveVia.Kes.UI.Settings.ViewModel.Protection.AdaptiveAnomaliesControl;
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.Kes.UI.Services.Navigation;

namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services
{
    /// <summary>
    /// Opens the adaptive anomalies control pages in the main window; the editing pages hand back
    /// the continuation that their confirmation completes.
    /// </summary>
    public interface IAdaptiveAnomaliesControlViewLauncher
    {
        void ShowAdaptiveAnomaliesSettings();

        INavigationContinuation ShowAdaptiveAnomaliesHeuristicEditing(IConfigurableValue<HeuristicInfoViewModel> heuristic);

        INavigationContinuation ShowAdaptiveAnomaliesHeuristicExclusion(HeuristicExclusion exclusion);

        void ShowRulesListPage(HeuristicsCollectionViewModel heuristics, IDefferedChangesViewModel defferedChangesViewModel);
    }
}
