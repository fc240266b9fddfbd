/*
 * Code-behind for the duplicate-files list. It loads its markup and lets Space toggle IsChecked on
 * the FileViewModel selected in a TreeListBox, ignoring other keys and other kinds of selection.
 */
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.Trash;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;

namespace NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files {
    /// <summary>
    /// Interaction logic for DuplicateFilesList.xaml
    /// </summary>
    public partial class DuplicateFilesList {
        public DuplicateFilesList() {
            InitializeComponent();
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Space && sender is TreeListBox listBox && listBox.SelectedItem is FileViewModel fileViewModel) {
                fileViewModel.IsChecked = !fileViewModel.IsChecked;
            }
        }
    }
}
