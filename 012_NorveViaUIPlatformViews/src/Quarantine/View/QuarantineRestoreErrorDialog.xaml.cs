/*
 * Code-behind for the restore error dialog window; it only loads its XAML.
 */
using System.Windows;

namespace NorveVia.UI.Platform.Views.Quarantine.View
{
    public partial class QuarantineRestoreErrorDialog : Window
    {
        public QuarantineRestoreErrorDialog()
        {
            InitializeComponent();
        }
    }
}
