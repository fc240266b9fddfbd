/*
 * A Button that exposes an icon image and a caption as dependency properties for its template to
 * bind to, plus an icon flow direction that is read and written through static accessors on any
 * element, so it can be set on the panel or on other elements.
 */
namespace NorveVia.Kes.UI.Dashboard.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public class FeaturePanel : Button
    {
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register(nameof(Icon), typeof(ImageSource),
                typeof(FeaturePanel));

        /// <summary>
        /// Accessed only through GetIconFlowDirection and SetIconFlowDirection, with no instance
        /// wrapper; an element where it was never set reads LeftToRight from the metadata default.
        /// </summary>
        public static readonly DependencyProperty IconFlowDirectionProperty =
            DependencyProperty.Register("IconFlowDirection", typeof(FlowDirection),
                typeof(FeaturePanel),
                new PropertyMetadata(FlowDirection.LeftToRight));

        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register(nameof(Caption), typeof(string),
                typeof(FeaturePanel));

        public ImageSource Icon
        {
            get => (ImageSource)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public static FlowDirection GetIconFlowDirection(DependencyObject obj)
        {
            return (FlowDirection)obj.GetValue(IconFlowDirectionProperty);
        }

        public static void SetIconFlowDirection(DependencyObject obj, FlowDirection value)
        {
            obj.SetValue(IconFlowDirectionProperty, value);
        }

        public string Caption
        {
            get => (string)GetValue(CaptionProperty);
            set => SetValue(CaptionProperty, value);
        }
    }
}
