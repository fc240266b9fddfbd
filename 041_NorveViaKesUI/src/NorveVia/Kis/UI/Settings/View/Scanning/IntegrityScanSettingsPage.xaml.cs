/*
 * Code-behind for the integrity scan settings page; it only loads its XAML and inherits
 * confirmation handling from ConfirmationSettingsControl.
 */
using System.Diagnostics.CodeAnalysis;
using NorveVia.Kis.UI.Settings.UserControls;

namespace NorveVia.Kis.UI.Settings.View.Scanning
{
    /// <summary>
    /// Логика взаимодействия для IntegrityScanSettingsPage.xaml
    /// </summary>
    public partial class IntegrityScanSettingsPage : ConfirmationSettingsControl
    {
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", Justification = "Reviewed.")]
        public IntegrityScanSettingsPage()
        {
            // Builds the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
