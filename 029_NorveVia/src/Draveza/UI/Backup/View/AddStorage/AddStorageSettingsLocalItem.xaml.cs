/*
 * Code-behind for a user control that only loads its XAML; it sets no DataContext itself.
 */
using NorveVia.Kis.UI.Backup.ViewModel.AddStorage;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Backup.View.AddStorage
{
    /// <summary>
    /// Interaction logic for AddStorageSettingsLocalItem.xaml
    /// </summary>
    public sealed partial class AddStorageSettingsLocalItem : UserControl
    {
        /// <summary>
        /// The analyzer warning is silenced on the grounds that the class is sealed; removing
        /// sealed undoes that reasoning.
        /// </summary>
        [SuppressMessage("Reliability", "CA2214:Do not call overridable methods in constructors", Justification = "We do not allow derived classes")]
        public AddStorageSettingsLocalItem()
        {
            InitializeComponent();
        }
    }
}
