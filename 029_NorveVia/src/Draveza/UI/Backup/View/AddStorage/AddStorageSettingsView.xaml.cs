/*
 * Code-behind for a user control whose only work is loading its XAML layout.
 */
using NorveVia.Kis.UI.Backup.ViewModel.AddStorage;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddStorageSettingsView.xaml
    /// </summary>
    public sealed partial class AddStorageSettingsView : UserControl
    {
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public AddStorageSettingsView()
        {
            // Fields for elements named in the markup are filled in here, so they are null before
            // this call.
            InitializeComponent();
        }
    }
}
