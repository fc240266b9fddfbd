using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Core.Visuals.Controls.AlertControl
{
    /// <summary>
    /// The body of an alert: its template shows <see cref="HeaderText"/> above the content. The
    /// attached ProductType, set on the alert window, names the product the alert speaks for.
    /// </summary>
    public class AlertControl : ContentControl
    {
        public static readonly DependencyProperty HeaderTextProperty =
            DependencyProperty.Register("HeaderText", typeof(string), typeof(AlertControl));

        public static readonly DependencyProperty ProductTypeProperty =
            DependencyProperty.RegisterAttached("ProductType", typeof(string), typeof(AlertControl));

        static AlertControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AlertControl), new FrameworkPropertyMetadata(typeof(AlertControl)));
        }

        public string HeaderText
        {
            get => (string)GetValue(HeaderTextProperty);
            set => SetValue(HeaderTextProperty, value);
        }

        public static string GetProductType(DependencyObject obj) => (string)obj.GetValue(ProductTypeProperty);

        public static void SetProductType(DependencyObject obj, string value) => obj.SetValue(ProductTypeProperty, value);
    }
}
