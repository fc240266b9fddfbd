/*
 * Code-behind for a top-level WPF window whose constructor only loads its markup; any view model
 * must be attached from outside this code.
 */
using NorveVia.Kis.UI.Backup.ViewModel.AddStorage;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
    [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We don't allow derived classes")]
    public sealed partial class AddStorageDialog : Window
    {
        public AddStorageDialog()
        {
            InitializeComponent();
        }
    }
}
