/*
 * A UserControl that only loads its markup through InitializeComponent and defines no other
 * members.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files {
    /// <summary>
    /// Interaction logic for MinimumSearchSizeSelector.xaml
    /// </summary>
    public partial class MinimumSearchSizeSelector : UserControl {
        public MinimumSearchSizeSelector() {
            InitializeComponent();
        }
    }
}
