/*
 * Code-behind for a user control whose constructor does nothing but load its XAML.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.BackupWizard
{
    /// <summary>
    /// Interaction logic for SelectStorage.xaml
    /// </summary>
    public sealed partial class SelectStorage : UserControl
    {
        /// <summary>
        /// The suppression stands only because the class is sealed.
        /// </summary>
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public SelectStorage()
        {
            InitializeComponent();
        }
    }
}
