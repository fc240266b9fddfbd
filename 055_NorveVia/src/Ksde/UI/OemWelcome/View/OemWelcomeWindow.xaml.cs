using System.Windows;

namespace NorveVia.Ksde.UI.OemWelcome.View
{
    /// <summary>
    /// The blocking window of the OEM welcome agreement, which the view launcher shows and the
    /// blocking windows controller keeps up until that agreement is accepted.
    /// </summary>
    public partial class OemWelcomeWindow : Window
    {
        public OemWelcomeWindow()
        {
            InitializeComponent();
        }
    }
}
