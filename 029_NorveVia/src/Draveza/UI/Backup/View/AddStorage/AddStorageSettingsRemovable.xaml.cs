/*
 * Code-behind for a user control that only loads its XAML, leaving bindings to the markup and its
 * host.
 */
using NorveVia.Kis.UI.Backup.ViewModel.AddStorage;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddStorageSettingsRemovable.xaml
    /// </summary>
    public sealed partial class AddStorageSettingsRemovable : UserControl
    {
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public AddStorageSettingsRemovable()
        {
            // Anything touching named elements or resources from the markup has to come after this
            // call.
            InitializeComponent();
        }
    }
}
