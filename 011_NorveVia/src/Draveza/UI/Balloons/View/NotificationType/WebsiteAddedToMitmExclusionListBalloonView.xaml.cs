/*
 * Balloon view whose constructor guards against a null view model, builds the XAML-declared
 * controls and assigns the view model as DataContext.
 */
using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType
{
    /// <summary>
    /// Interaction logic for WebsiteAddedToMitmExclusionListBalloonView.xaml
    /// </summary>
    public partial class WebsiteAddedToMitmExclusionListBalloonView : UserControl
    {
        public WebsiteAddedToMitmExclusionListBalloonView(WebsiteAddedToMitmExclusionListBalloonViewModel viewModel)
        {
            // The null check runs before any controls are built.
            Guard.ArgumentIsNotNull(viewModel);

            this.InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
