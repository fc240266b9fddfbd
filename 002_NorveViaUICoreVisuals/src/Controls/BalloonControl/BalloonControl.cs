using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.Controls.BalloonControl
{
    /// <summary>
    /// The body of a balloon: its template shows the header above the content. The Kis balloon
    /// window reads the visible one's header for its automation name and validation. The attached
    /// ProductType, set on the balloon window, names the product the balloon speaks for, as
    /// AlertControl's does for alerts.
    /// </summary>
    public class BalloonControl : HeaderedContentControl
    {
        public static readonly DependencyProperty ProductTypeProperty =
            DependencyProperty.RegisterAttached("ProductType", typeof(string), typeof(BalloonControl));

        static BalloonControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BalloonControl), new FrameworkPropertyMetadata(typeof(BalloonControl)));
        }

        public static string GetProductType(DependencyObject obj) => (string)obj.GetValue(ProductTypeProperty);

        public static void SetProductType(DependencyObject obj, string value) => obj.SetValue(ProductTypeProperty, value);
    }
}
