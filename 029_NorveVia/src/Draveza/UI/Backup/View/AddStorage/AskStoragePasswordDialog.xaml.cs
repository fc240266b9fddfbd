/*
 * Code-behind for a top-level window that only loads its markup; no view model is attached in this
 * code.
 */
using NorveVia.Kis.UI.Backup.ViewModel.AddStorage;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AskStoragePasswordDialog.xaml
    /// </summary>
    public sealed partial class AskStoragePasswordDialog : Window
    {
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public AskStoragePasswordDialog()
        {
            // Child elements declared in the XAML are created here, before the window is shown.
            InitializeComponent();
        }
    }
}
