/*
 * Code-behind for the XAML component group control of the promo view; the constructor only loads
 * the markup through InitializeComponent.
 */
using NorveVia.Kart.UI.Common.Controls;
using NorveVia.UI.Framework.Log;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kart.UI.Promo.View
{
    /// <summary>
    /// Логика взаимодействия для ComponentGroup.xaml
    /// </summary>
    public sealed partial class ComponentGroup
    {
        public ComponentGroup()
        {
            InitializeComponent();
        }
    }
}
