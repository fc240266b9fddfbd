namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    /// <summary>
    /// Navigation parameters of the settings view: the section that opens first and whether the
    /// view scrolls to a section once it is loaded.
    /// </summary>
    public sealed class SettingsViewModelParameters
    {
        public SettingsViewModelParameters(SettingsScenario scenario, ScrollScenario scrollScenario)
        {
            Scenario = scenario;
            ScrollScenario = scrollScenario;
        }

        public SettingsScenario Scenario { get; }

        public ScrollScenario ScrollScenario { get; }
    }
}
