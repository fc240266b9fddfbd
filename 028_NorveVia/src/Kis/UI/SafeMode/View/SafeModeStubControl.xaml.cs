/*
 * Code-behind for a placeholder control that only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.SafeMode.View
{
    public partial class SafeModeStubControl : UserControl
    {
        public SafeModeStubControl()
        {
            InitializeComponent();
        }
    }
}
