using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.WeakSettings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.WeakSettings
{
    /// <summary>
    /// Interaction logic for WeakSettingsProcessBlocksOperationBalloonView.xaml
    /// </summary>
    public partial class WeakSettingsProcessBlocksOperationBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WeakSettingsProcessBlocksOperationBalloonView"/> class.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        public WeakSettingsProcessBlocksOperationBalloonView(WeakSettingsProcessBlocksOperationBalloonViewModel viewModel)
        {
            // The view model is checked before the component tree exists.
            Guard.ArgumentIsNotNull(viewModel);

            this.InitializeComponent();
            // Set after InitializeComponent so the injected view model takes precedence over a
            // DataContext declared in the XAML. The blocked-operation bindings resolve against
            // this instance.
            this.DataContext = viewModel;
        }
    }
}
