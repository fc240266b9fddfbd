/*
 * Code-behind for a dialog derived from the toolkit's InteractivityDialog whose constructor only
 * loads its XAML; no DataContext is assigned here, so bindings depend on whatever hosts it.
 */
using NorveVia.Kis.UI.Backup.ViewModel.AddStorage;
using NorveVia.Kis.UI.Backup.ViewModel.BackupStorage;
using NorveVia.UI.Framework.UiKit.Controls;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddNetworkStorageInteractionDialog.xaml
    /// </summary>
    public sealed partial class AddNetworkStorageInteractionDialog : InteractivityDialog
    {
        /// <summary>
        /// This suppression is valid only while the class stays sealed.
        /// </summary>
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public AddNetworkStorageInteractionDialog()
        {
            InitializeComponent();
        }
    }
}
