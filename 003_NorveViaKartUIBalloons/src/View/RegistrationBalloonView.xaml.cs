namespace NorveVia.Kart.UI.Balloons.View
{
    using System.Windows.Controls;
    using NorveVia.Kart.UI.Balloons.ViewModel;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Provides functionality to display registration balloon.
    /// </summary>
    public sealed partial class RegistrationBalloonView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationBalloonView"/> class.
        /// </summary>
        /// <param name="context">Balloon view model.</param>
        public RegistrationBalloonView(RegistrationBalloonViewModel context)
        {
            // The generated XAML must be loaded before the data context is set, so bindings attach
            // to the created elements.
            InitializeComponent();

            // Throws on a null view model, so the view never shows without a data context.
            DataContext = Guard.EnsureArgumentIsNotNull(context, nameof(context));
        }
    }
}
