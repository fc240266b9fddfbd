/*
 * Code-behind for an agreement user control; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.EULA.View
{
    public partial class AgreementView : UserControl
    {
        public AgreementView()
        {
            InitializeComponent();
        }
    }
}
