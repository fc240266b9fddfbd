/*
 * Code-behind that only loads its markup through InitializeComponent and adds no members of its
 * own.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ColumnHeaders;

namespace NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files {
    /// <summary>
    /// Interaction logic for IgnoredFiles.xaml
    /// </summary>
    public partial class IgnoredFiles {

        public IgnoredFiles() {
            InitializeComponent();
        }
    }
}
