/*
 * Code-behind for the reset wizard window, which only loads its XAML content.
 */
using System.Windows;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.View
{
    public sealed partial class ResetSettingsWizard : Window
    {
        public ResetSettingsWizard()
        {
            InitializeComponent();
        }
    }
}
