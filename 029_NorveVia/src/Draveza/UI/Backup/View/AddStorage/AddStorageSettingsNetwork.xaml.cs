/*
 * Code-behind for a user control with no logic of its own beyond loading its markup.
 */
using NorveVia.Kis.UI.Backup.ViewModel.AddStorage;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddStorageSettingsNetwork.xaml
    /// </summary>
    public sealed partial class AddStorageSettingsNetwork : UserControl
    {
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public AddStorageSettingsNetwork()
        {
            // Builds the element tree from the XAML; until it runs, fields for named elements are
            // still null.
            InitializeComponent();
        }
    }
}
