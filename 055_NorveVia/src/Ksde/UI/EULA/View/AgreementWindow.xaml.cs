/*
 * Code-behind for the agreement window; it only loads its XAML markup.
 */
using System.Windows;

namespace NorveVia.Ksde.UI.EULA.View
{
    public partial class AgreementWindow : Window
    {
        public AgreementWindow()
        {
            InitializeComponent();
        }
    }
}
