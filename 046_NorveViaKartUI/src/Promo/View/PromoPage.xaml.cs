using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kart.UI.Promo.View
{
    /// <summary>
    /// Логика взаимодействия для PromoPage.xaml
    /// </summary>
    public sealed partial class PromoPage
    {
        public PromoPage()
        {
            // Only loads the XAML markup. There is no code-behind logic.
            InitializeComponent();
        }
    }
}
