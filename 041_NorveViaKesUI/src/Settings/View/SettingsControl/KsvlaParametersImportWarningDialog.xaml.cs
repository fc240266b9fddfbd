/*
 * A plain WPF Window whose constructor only loads its XAML-declared content.
 */
using System.Windows;

namespace NorveVia.Kes.UI.Settings.View.SettingsControl
{
    public partial class KsvlaParametersImportWarningDialog : Window
    {
        public KsvlaParametersImportWarningDialog()
        {
            InitializeComponent();
        }
    }
}
