/*
 * Code-behind for a WPF Grid; its constructor does nothing beyond loading the XAML-declared
 * layout.
 */
using System.Windows;

namespace NorveVia.Kes.UI.Settings.View.Protection.EnterpriseApplicationControl.Controls.CriterionProperties
{
    public partial class FileMetadataPropertiesView : System.Windows.Controls.Grid
    {
        public FileMetadataPropertiesView() { InitializeComponent(); }
    }
}
