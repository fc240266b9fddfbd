/*
 * Displays content between an optional header and footer, with its appearance supplied by a style
 * looked up by the ReportPane type.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ParentalControl.UserControls.ReportControls
{
    public class ReportPane : ContentControl
    {
        #region constructor and control styling code

        static ReportPane()
        {
            // Overriding the default style key makes WPF look up a ReportPane style in the theme
            // resources instead of the ContentControl one, so that template decides where Header,
            // Content and Footer appear.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ReportPane), new FrameworkPropertyMetadata(typeof(ReportPane)));
        }

        #endregion

        #region dependency properties

        public static readonly DependencyProperty FooterProperty = DependencyProperty.Register("Footer", typeof(object), typeof(ReportPane));

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(ReportPane));

        #endregion

        #region public properties

        public object Footer
        {
            get { return (object)GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }

        public object Header
        {
            get { return (object)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        #endregion
    }
}
