/*
 * Content control that carries a caption, a brush and a ribbon style as dependency properties, so
 * a template or style can bind to them alongside the content.
 */
using System.Windows;
using System.Windows.Media;

namespace NorveVia.Platform.UI.Ksn.UserControls
{
    public class KsnStatisticsItem : System.Windows.Controls.ContentControl
    {
        /// <summary>
        /// Caption defaults to an empty string. Brush and RibbonStyle are registered without
        /// metadata, so they default to null.
        /// </summary>
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(KsnStatisticsItem),
                new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty BrushProperty =
            DependencyProperty.Register("Brush", typeof(Brush), typeof(KsnStatisticsItem));

        public static readonly DependencyProperty RibbonStyleProperty =
            DependencyProperty.Register("RibbonStyle", typeof(Style), typeof(KsnStatisticsItem));

        /// <summary>
        /// The CLR wrappers go straight through GetValue and SetValue, so values set by bindings or
        /// styles show up here.
        /// </summary>
        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        public Brush Brush
        {
            get { return (Brush)GetValue(BrushProperty); }
            set { SetValue(BrushProperty, value); }
        }

        public Style RibbonStyle
        {
            get { return (Style)GetValue(RibbonStyleProperty); }
            set { SetValue(RibbonStyleProperty, value); }
        }
    }
}
