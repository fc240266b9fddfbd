/*
 * Code-behind for a user control that only loads its markup; it assigns no DataContext.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.BackupWizard
{
    /// <summary>
    /// Interaction logic for SelectFilesByCategory.xaml
    /// </summary>
    public sealed partial class SelectFilesByCategory : UserControl
    {
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public SelectFilesByCategory()
        {
            // Named elements from the XAML become usable only after this call returns.
            InitializeComponent();
        }
    }
}
