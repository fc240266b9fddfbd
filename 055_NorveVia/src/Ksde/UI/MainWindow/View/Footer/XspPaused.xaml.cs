/*
 * Footer user control code-behind; the constructor only loads XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.MainWindow.View.Footer
{
    public partial class XspPaused : UserControl
    {
        public XspPaused()
        {
            InitializeComponent();
        }
    }
}
