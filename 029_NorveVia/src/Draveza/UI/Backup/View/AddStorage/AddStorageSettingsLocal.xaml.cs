/*
 * Code-behind for a user control that does nothing beyond loading its XAML layout.
 */
using NorveVia.Kis.UI.Backup.ViewModel.AddStorage;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddStorageSettingsLocal.xaml
    /// </summary>
    public sealed partial class AddStorageSettingsLocal : UserControl
    {
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public AddStorageSettingsLocal()
        {
            // Named elements declared in the markup exist only after this call, so any constructor
            // logic added later must follow it.
            InitializeComponent();
        }
    }
}
