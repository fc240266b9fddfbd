/*
 * Code-behind of a third XAML page on ConfirmationSettingsControl; all its content comes from the
 * markup.
 */
using System.Windows;
using NorveVia.Kes.Settings.Containers;
using NorveVia.Kes.Settings.Containers.SettingData;
using NorveVia.Kes.Settings.View.Rules;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kes.UI.Settings.View.Protection.FileIntegrityMonitor
{
    public partial class RulesListPage : ConfirmationSettingsControl
    {
        public RulesListPage()
        {
            // InitializeComponent builds the visual tree and assigns named elements, so it must
            // run before anything touches them.
            InitializeComponent();
        }
    }
}
