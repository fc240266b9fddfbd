/*
 * Code-behind for the optional KSDE TFU welcome page; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Setup.UI.Shell.Pages.View.Tfu
{
    public partial class TfuOptionalKsdeWelcomePage : UserControl
    {
        public TfuOptionalKsdeWelcomePage()
        {
            InitializeComponent();
        }
    }
}
