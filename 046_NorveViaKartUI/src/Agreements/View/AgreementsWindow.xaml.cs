using System.Windows;

namespace NorveVia.Kart.UI.Agreements.View
{
    public partial class AgreementsWindow : Window
    {
        public AgreementsWindow()
        {
            InitializeComponent();
        }
    }
}
