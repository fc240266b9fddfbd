using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.Controls.WindowFrame
{
    /// <summary>
    /// The header strip at the top of a product window; its look comes from its style. Its corners
    /// follow CornerRadius, which a window clears to square corners while it is maximized.
    /// </summary>
    public class WindowFrameHeader : Control
    {
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
            nameof(CornerRadius), typeof(CornerRadius), typeof(WindowFrameHeader), new PropertyMetadata(default(CornerRadius)));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
