/*
 * Code-behind for the XAML component item control of the promo view; the constructor only loads
 * the markup through InitializeComponent.
 */
using NorveVia.Kart.UI.Protection.ViewModel;
using NorveVia.UI.Framework.Log;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kart.UI.Promo.View
{
    /// <summary>
    /// Логика взаимодействия для ComponentItem.xaml
    /// </summary>
    public sealed partial class ComponentItem
    {
        public ComponentItem()
        {
            InitializeComponent();
        }
    }
}
