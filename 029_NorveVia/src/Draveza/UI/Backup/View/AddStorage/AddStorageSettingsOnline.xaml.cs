/*
 * Code-behind for a user control whose constructor only loads its markup; no DataContext is
 * assigned here.
 */
using NorveVia.Kis.UI.Backup.ViewModel.AddStorage;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddStorageSettingsOnline.xaml
    /// </summary>
    public sealed partial class AddStorageSettingsOnline : UserControl
    {
        /// <summary>
        /// Keep the class sealed, because this suppression relies on no subclass existing.
        /// </summary>
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public AddStorageSettingsOnline()
        {
            InitializeComponent();
        }
    }
}
