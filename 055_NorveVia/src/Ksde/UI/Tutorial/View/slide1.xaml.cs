/*
 * Code-behind for the first tutorial slide. It adds a bindable HighlightedPremiumFeature
 * dependency property that defaults to None. The stage converter treats this slide type specially,
 * adding a feature suffix to the stage name.
 */
namespace NorveVia.Ksde.UI.Tutorial.View
{
    using System.Windows;
    using System.Windows.Controls;
    using UI.Tutorial.ViewModel;

    public partial class Slide1 : UserControl
    {
        /// <summary>
        /// Registered with default None, so an unset slide reports no highlighted feature.
        /// </summary>
        public static readonly DependencyProperty HighlightedPremiumFeatureProperty =
            DependencyProperty.Register(
                nameof(HighlightedPremiumFeature),
                typeof(HighlightedPremiumFeature),
                typeof(Slide1),
                new PropertyMetadata(HighlightedPremiumFeature.None));

        public Slide1()
        {
            InitializeComponent();
        }

        public HighlightedPremiumFeature HighlightedPremiumFeature
        {
            get => (HighlightedPremiumFeature)GetValue(HighlightedPremiumFeatureProperty);
            set => SetValue(HighlightedPremiumFeatureProperty, value);
        }
    }
}
