/*
 * Defines a WPF button that carries three dependency properties: an icon image, a flow direction
 * for that icon and a caption. A style or template can bind to them, and the class adds no
 * behaviour beyond these properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace NorveVia.Kes.UI.Dashboard.Controls
{
    public sealed class KesActionPanel: Button
    {
        /// <summary>
        /// Registered without metadata, so until set the value is the enum default,
        /// FlowDirection.LeftToRight.
        /// </summary>
        public static readonly DependencyProperty IconFlowDirectionProperty =
            DependencyProperty.Register("IconFlowDirection", typeof(FlowDirection), typeof(KesActionPanel));


        public FlowDirection IconFlowDirection
        {
            get
            {
                return (FlowDirection)GetValue(IconFlowDirectionProperty);
            }
            set
            {
                SetValue(IconFlowDirectionProperty, value);
            }
        }

        /// <summary>
        /// Registered without metadata, so Icon, like Caption below, is null until set or bound.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(ImageSource), typeof(KesActionPanel));

        public ImageSource Icon
        {
            get
            {
                return (ImageSource)GetValue(IconProperty);
            }
            set
            {
                SetValue(IconProperty, value);
            }
        }

        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(KesActionPanel));

        public string Caption
        {
            get
            {
                return (string)GetValue(CaptionProperty);
            }
            set
            {
                SetValue(CaptionProperty, value);
            }
        }
    }
}
