/*
 * Hosts the news balloon. The constructor rejects a null view model, loads the markup, and then
 * binds the markup to that view model.
 */
namespace NorveVia.Ksde.UI.Balloons.View
{
    using System.Windows.Controls;

    using NorveVia.Ksde.UI.Balloons.ViewModel;
    using NorveVia.UI.Framework.Guards;

    public partial class NewsBalloonView : UserControl
    {
        public NewsBalloonView(NewsBalloonViewModel viewModel)
        {
            Guard.ArgumentIsNotNull(viewModel, nameof(viewModel));
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
