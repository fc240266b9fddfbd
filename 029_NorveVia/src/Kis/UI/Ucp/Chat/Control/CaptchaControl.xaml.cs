/*
 * Code-behind for a WPF user control that only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Ucp.Chat.Control
{
    public partial class CaptchaControl : UserControl
    {
        public CaptchaControl()
        {
            InitializeComponent();
        }
    }
}
