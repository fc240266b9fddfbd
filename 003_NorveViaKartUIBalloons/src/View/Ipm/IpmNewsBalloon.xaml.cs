namespace NorveVia.Kart.UI.Balloons.View.Ipm
{
    using System.Windows.Controls;
    using NorveVia.Kart.UI.Balloons.ViewModel;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Represents a view for IPM (In-product messages) news balloon.
    /// </summary>
    public sealed partial class IpmNewsBalloon : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IpmNewsBalloon"/> class.
        /// </summary>
        /// <param name="balloonViewModel">The view model.</param>
        public IpmNewsBalloon(IpmNewsBalloonViewModel balloonViewModel)
        {
            // The generated XAML must be loaded before the data context is set, so bindings attach
            // to the created elements.
            InitializeComponent();

            // Throws on a null view model, so the view never shows without a data context.
            DataContext = Guard.EnsureArgumentIsNotNull(balloonViewModel, nameof(balloonViewModel));
        }
    }
}
