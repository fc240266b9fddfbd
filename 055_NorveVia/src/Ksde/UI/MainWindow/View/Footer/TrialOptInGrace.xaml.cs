/*
 * Footer user control code-behind; its constructor only loads the XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.MainWindow.View.Footer
{
    public partial class TrialOptInGrace : UserControl
    {
        public TrialOptInGrace()
        {
            InitializeComponent();
        }
    }
}
