/*
 * Code-behind for a WPF UserControl that loads its XAML layout and exposes a bindable Title
 * string.
 */
using System.Windows;

namespace NorveVia.Kes.UI.Settings.View.Protection.EnterpriseApplicationControl.Controls
{
    public partial class RuleCriteriaView : System.Windows.Controls.UserControl
    {
        public RuleCriteriaView() { InitializeComponent(); }

        /// <summary>
        /// Registered without metadata, so Title defaults to null and a change runs no callback.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(RuleCriteriaView));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }
    }
}
