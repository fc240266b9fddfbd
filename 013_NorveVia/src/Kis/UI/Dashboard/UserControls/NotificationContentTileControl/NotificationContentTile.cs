/*
 * Templated content control for a dashboard notification tile, exposing a Caption string and a
 * Severity flag as dependency properties so they can be bound and styled.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Dashboard.UserControls.NotificationContentTileControl
{
    public class NotificationContentTile : ContentControl
    {
        public static readonly DependencyProperty CaptionProperty;
        public static readonly DependencyProperty SeverityProperty;

        static NotificationContentTile()
        {
            // Caption defaults to string.Empty, while Severity below has no metadata and so
            // defaults to false.
            CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(NotificationContentTile), new PropertyMetadata(string.Empty));

            SeverityProperty = DependencyProperty.Register("Severity", typeof(bool), typeof(NotificationContentTile));
            // Makes WPF look up the default style keyed by this type instead of the ContentControl
            // style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NotificationContentTile), new FrameworkPropertyMetadata(typeof(NotificationContentTile)));
        }

        /// <summary>
        /// The CLR wrappers only forward to GetValue and SetValue, because bindings and styles
        /// bypass them, so any logic placed here would not run for bound values.
        /// </summary>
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

        public bool Severity
        {
            get
            {
                return (bool)GetValue(SeverityProperty);
            }

            set
            {
                SetValue(SeverityProperty, value);
            }
        }
    }
}
