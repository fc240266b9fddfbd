/*
 * WPF Button that carries a navigation item as a dependency property, so templates and bindings
 * can reach the item behind each menu button.
 */
using NorveVia.UI.Framework.UiKit.Controls;
using System.Windows;

namespace NorveVia.Kis.UI.MainWindow.Kis.Controls.NavigationMenuButton
{
    public sealed class KisNavigationMenuButton : System.Windows.Controls.Button
    {
        /// <summary>
        /// Registered without metadata, so the default value is null.
        /// </summary>
        public static readonly DependencyProperty NavigationItemProperty = DependencyProperty.Register(
            nameof(NavigationItem), typeof(INavigationItem), typeof(KisNavigationMenuButton));

        public INavigationItem NavigationItem
        {
            get => (INavigationItem)GetValue(NavigationItemProperty);
            set => SetValue(NavigationItemProperty, value);
        }
    }
}
