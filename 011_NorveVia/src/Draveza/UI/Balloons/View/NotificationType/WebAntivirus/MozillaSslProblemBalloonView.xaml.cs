using System.Windows.Controls;
using NorveVia.Kis.UI.Balloons.ViewModel.WebAntivirus;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Balloons.View.NotificationType.WebAntivirus
{
    /// <summary>
    /// Interaction logic for MozillaSslProblemBalloonView.xaml
    /// </summary>
    public partial class MozillaSslProblemBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MozillaSslProblemBalloonView"/> class.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        public MozillaSslProblemBalloonView(MozillaCertificateProblemViewModel viewModel)
        {
            // The view model is checked first so construction does not proceed without one.
            Guard.ArgumentIsNotNull(viewModel);

            this.InitializeComponent();
            // Set after InitializeComponent, because loading the XAML would otherwise overwrite a
            // DataContext assigned earlier if the markup declares one. Bindings target this
            // certificate problem view model.
            this.DataContext = viewModel;
        }
    }
}
