/*
 * Code-behind for the promo page; it only loads its markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kart.UI.Promo.View;

public sealed partial class PromoPage : UserControl
{
    public PromoPage()
    {
        InitializeComponent();
    }
}
