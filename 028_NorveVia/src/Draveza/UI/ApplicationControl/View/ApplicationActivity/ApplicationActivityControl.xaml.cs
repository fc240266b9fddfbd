/*
 * Code-behind that only loads the control's content from its XAML markup, with no logic of its
 * own.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationActivity
{
    public partial class ApplicationActivityControl : UserControl
    {
        public ApplicationActivityControl()
        {
            InitializeComponent();
        }
    }
}
