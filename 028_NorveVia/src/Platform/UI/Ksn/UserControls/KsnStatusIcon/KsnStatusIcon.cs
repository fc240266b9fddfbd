/*
 * Lookless control that exposes a connection status its theme template can bind to or trigger on.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.Platform.UI.Ksn.Enums;

namespace NorveVia.Platform.UI.Ksn.UserControls.KsnStatusIcon
{
    public class KsnStatusIcon : Control
    {
        public static readonly DependencyProperty ConnectionStatusProperty =
            DependencyProperty.Register("ConnectionStatus", typeof(ConnectionStatus), typeof(KsnStatusIcon));

        /// <summary>
        /// Overriding the default style key makes WPF look up the theme style keyed by this type
        /// instead of using Control's.
        /// </summary>
        static KsnStatusIcon()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(KsnStatusIcon),
                new FrameworkPropertyMetadata(typeof(KsnStatusIcon)));
        }

        public ConnectionStatus ConnectionStatus
        {
            get { return (ConnectionStatus)GetValue(ConnectionStatusProperty); }
            set { SetValue(ConnectionStatusProperty, value); }
        }
    }
}
