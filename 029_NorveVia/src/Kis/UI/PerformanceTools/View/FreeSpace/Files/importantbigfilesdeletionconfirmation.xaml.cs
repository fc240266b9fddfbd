/*
 * A UserControl whose constructor only loads its XAML markup. The class adds no state or handlers
 * of its own.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.BigFiles;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;

namespace NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files {
    /// <summary>
    /// Interaction logic for ImportantBigFilesDeletionConfirmation.xaml
    /// </summary>
    public partial class ImportantBigFilesDeletionConfirmation : UserControl {
        public ImportantBigFilesDeletionConfirmation() {
            InitializeComponent();
        }
    }
}
