/*
 * Settings page that can scroll a named section into view once it has loaded. Navigation passes a
 * SettingsViewModelParameters to SetParameters, which stores the target section name in
 * _sectionToScroll. The Loaded handler then searches the visual tree for the element tagged with
 * that name and brings it into view. The parameters must be set before Loaded fires for the scroll
 * to take effect.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Ksde.UI.Settings.ViewModel;
using NorveVia.Ksde.UI.Services.ViewNavigation.Behaviors;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Navigation;

namespace NorveVia.Ksde.UI.Settings.View
{
    /// <summary>
    /// Interaction logic for SettingsView.xaml
    /// </summary>
    public partial class SettingsView :
        UserControl,
        INavigationAware<SettingsViewModelParameters>
    {
        public SettingsView()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }

        public void SetParameters(SettingsViewModelParameters parameter)
        {
            // Only ScrollToSplitTunneling maps to a section name. Any other scenario stores an
            // empty string, which OnLoaded treats as "do not scroll".
            _sectionToScroll = parameter.ScrollScenario switch
            {
                ScrollScenario.ScrollToSplitTunneling => SplitTunnelingSettingsSection,
                _ => string.Empty
            };
        }

        public void OnNavigatedTo(NavigationContext context)
        {
        }

        public void OnNavigatedFrom(NavigationContext context)
        {
        }

        public void BuildOptions(NavigationOptionsBuilder builder)
        {
        }

        /// <summary>
        /// The value is the field's own name, "SplitTunnelingSettingsSection". ScrollToSection
        /// compares it with the section name attached to each visual element.
        /// </summary>
        public static string SplitTunnelingSettingsSection = nameof(SplitTunnelingSettingsSection);

        /// <summary>
        /// Runs only after the visual tree exists, so the tagged element can be found.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(_sectionToScroll))
                ScrollToSection(_sectionToScroll);
        }

        private void ScrollToSection(string settingsSection)
        {
            // If no element carries a matching section name, the null-conditional call does
            // nothing.
            this.FindVisualChild<FrameworkElement>(fe => NamedVisualSectionAttachedBehavior.GetSectionName(fe) == settingsSection)?.BringIntoView();
        }

        private string _sectionToScroll;
    }
}
