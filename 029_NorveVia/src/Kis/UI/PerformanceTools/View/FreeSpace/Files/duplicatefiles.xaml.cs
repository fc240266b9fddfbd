/*
 * Code-behind for the duplicate-files view. Activate registers the view with the focus service and
 * activates the DuplicateFilesViewModel taken from DataContext, and Deactivate reverses those
 * steps. Pressing Space on a list selection toggles that file's check mark.
 */
using System.Windows.Controls;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.DuplicateFiles;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Core.Visuals.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Services;

namespace NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files {
    /// <summary>
    /// Interaction logic for DuplicateFiles.xaml
    /// </summary>
    [UiEventIgnoreView]
    public partial class DuplicateFiles : IActivationAware {

        /// <summary>
        /// Holds a value only between Activate and Deactivate.
        /// </summary>
        [CanBeNull]
        DuplicateFilesViewModel _viewModel;
        private readonly ViewFocusService _viewFocusService;

        public DuplicateFiles(ViewFocusService viewFocusService) {
            InitializeComponent();
            _viewFocusService = viewFocusService;
        }

        public void Activate() {
            _viewFocusService.Activate(this);
            // DataContext must be a DuplicateFilesViewModel before activation. Any other type
            // throws on the cast.
            _viewModel = (DuplicateFilesViewModel)DataContext;
            Guard.IsNotNull(_viewModel);
            _viewModel.Activated();
        }

        public void Deactivate() {
            // Deactivate must follow an Activate. The view model is released before the view
            // leaves the focus service, mirroring the order in Activate.
            Guard.IsNotNull(_viewModel);
            _viewModel.Deactivated();
            _viewModel = null;
            _viewFocusService.Deactivate(this);
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Space && sender is TreeListBox listBox && listBox.SelectedItem is FileViewModel fileViewModel) {
                fileViewModel.IsChecked = !fileViewModel.IsChecked;
            }
        }
    }
}
