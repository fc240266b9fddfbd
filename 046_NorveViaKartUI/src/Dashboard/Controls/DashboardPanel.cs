/*
 * A content control with a text header, an optional header template and a popup menu slot. All
 * three are dependency properties so that templates and styles can bind to them. The CLR
 * properties do nothing more than wrap GetValue and SetValue.
 */
using NorveVia.UI.Framework.UiKit.Controls;

using System.Windows;
using System.Windows.Controls;

using ContextMenu = NorveVia.UI.Framework.UiKit.Controls.ContextMenu;

namespace NorveVia.Kart.UI.Dashboard.Controls
{
    public sealed class DashboardPanel : ContentControl
    {
        /// <summary>
        /// Registered without metadata, so the default value is null and no change callback runs.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(DashboardPanel));

        public static readonly DependencyProperty HeaderTemplateProperty =
            DependencyProperty.Register(
                "HeaderTemplate", 
                typeof(DataTemplate), 
                typeof(DashboardPanel));
        /// <summary>
        /// Typed as the UiKit ContextMenu through the alias above, not as the WPF ContextMenu.
        /// </summary>
        public static readonly DependencyProperty PopupContentProperty =
            DependencyProperty.Register(
                "PopupContent",
                typeof(ContextMenu),
                typeof(DashboardPanel));

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public DataTemplate HeaderTemplate
        {
            get => (DataTemplate)GetValue(HeaderTemplateProperty);
            set => SetValue(HeaderTemplateProperty, value);
        }

        public ContextMenu PopupContent
        {
            get => (ContextMenu)GetValue(PopupContentProperty);
            set => SetValue(PopupContentProperty, value);
        }
    }
}
