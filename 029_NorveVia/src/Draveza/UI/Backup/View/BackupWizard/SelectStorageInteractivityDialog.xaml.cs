/*
 * Code-behind for a UserControl rather than a window, so it has to be placed inside another
 * container; its constructor only loads its markup.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.BackupWizard
{
    /// <summary>
    /// Interaction logic for SelectStorageInteractivityDialog.xaml
    /// </summary>
    public sealed partial class SelectStorageInteractivityDialog : UserControl
    {
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public SelectStorageInteractivityDialog()
        {
            // Elements declared in the XAML are created here, before the control is displayed.
            InitializeComponent();
        }
    }
}
