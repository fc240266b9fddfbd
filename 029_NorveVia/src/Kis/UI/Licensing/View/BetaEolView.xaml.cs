using System.Windows.Controls;

namespace NorveVia.Kis.UI.Licensing.View
{
    public partial class BetaEolView : UserControl
    {
        public BetaEolView()
        {
            this.InitializeComponent();
        }
    }
}
