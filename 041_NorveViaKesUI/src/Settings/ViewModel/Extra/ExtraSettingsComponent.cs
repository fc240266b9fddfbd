using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Extra
{
    /// <summary>
    /// Description of one additional settings component.
    /// </summary>
    public sealed class ExtraSettingsComponent : BaseViewModel
    {
        /// <summary>
        /// Not null-checked, so a null navigator only shows up when the command runs.
        /// </summary>
        private readonly KesViewNavigator _viewNavigator;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtraSettingsComponent"/> class.
        /// </summary>
        /// <param name="viewNavigator">Navigator between KESu tabs.</param>
        /// <param name="componentId">Id of extra settings component.</param>
        /// <param name="isStandalone">True if KESu is in personal mode.</param>
        public ExtraSettingsComponent(KesViewNavigator viewNavigator, ExtraSettingsComponentId componentId, bool isStandalone = false)
        {
            ComponentId = componentId;
            _viewNavigator = viewNavigator;
            NavigateToSettings = new DelegateCommand(Navigate);
            IsStandalone = isStandalone;
        }

        /// <summary>
        /// Command for navigate to component settings.
        /// </summary>
        public System.Windows.Input.ICommand NavigateToSettings { get; }

        /// <summary>
        /// Unique ID of component.
        /// </summary>
        public ExtraSettingsComponentId ComponentId { get; }

        /// <summary>
        /// True if KESu is in personal mode.
        /// Required for hiding some tabs in personal mode.
        /// </summary>
        public bool IsStandalone { get; }

        private void Navigate()
        {
            // Each id opens one page; note that General opens the performance page and
            // SettingsManagement opens the settings control page.
            switch (ComponentId)
            {
                case ExtraSettingsComponentId.ThreatsAndExclusions:
                    _viewNavigator.ShowThreatsAndExclusionsSettings();
                    break;
                case ExtraSettingsComponentId.General:
                    _viewNavigator.ShowPerformanceSettingsPage();
                    break;
                case ExtraSettingsComponentId.Reports:
                    _viewNavigator.ShowReportsAndQuarantineSettingsPage();
                    break;
                case ExtraSettingsComponentId.Network:
                    _viewNavigator.ShowNetworkSettingsPage();
                    break;
                case ExtraSettingsComponentId.Interface:
                    _viewNavigator.ShowInterfaceSettingsPage();
                    break;
                case ExtraSettingsComponentId.SettingsManagement:
                    _viewNavigator.ShowSettingsControlPage();
                    break;
                default:
                    // An id with no case here reports a guard failure and navigates nowhere.
                    Guard.Fail($"Unexpected {nameof(ExtraSettingsComponentId)} {ComponentId}");
                    break;
            }
        }
    }
}
