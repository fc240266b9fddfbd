/*
 * Code-behind for the big-files view, which follows an activation lifecycle. Activate registers
 * the view with the focus service and then tells its view model it is active. Deactivate undoes
 * both steps in reverse order.
 */
using System.Windows;
using System.Windows.Controls;
using JetBrains.Annotations;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.BigFiles;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;
using NorveVia.UI.Core.Visuals.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Threading;
using NorveVia.UI.Core.Services;

namespace NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.Files {
    /// <summary>
    /// Interaction logic for BigFiles.xaml
    /// </summary>
    [UiEventIgnoreView]
    public partial class BigFiles : IActivationAware {
        
        /// <summary>
        /// Holds a value only between Activate and Deactivate, and is null at other times.
        /// </summary>
        [CanBeNull]
        BigFilesViewModel _viewModel;
        private readonly ViewFocusService _viewFocusService;

        public BigFiles(ViewFocusService viewFocusService) {
            InitializeComponent();
            _viewFocusService = viewFocusService;
        }

        public void Activate() {
            _viewFocusService.Activate(this);
            // DataContext must already be a BigFilesViewModel when Activate runs: any other type
            // throws on the cast, and null fails the guard below.
            _viewModel = (BigFilesViewModel)DataContext;
            Guard.IsNotNull(_viewModel);
            _viewModel.Activated();
        }

        public void Deactivate() {
            Guard.IsNotNull(_viewModel);
            _viewModel.Deactivated();
            // Cleared so that a second Deactivate without a new Activate fails the guard.
            _viewModel = null;
            _viewFocusService.Deactivate(this);
        }
    }
}
