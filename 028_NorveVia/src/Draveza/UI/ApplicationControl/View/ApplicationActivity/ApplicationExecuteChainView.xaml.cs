/*
 * Window whose code-behind only loads its XAML markup and adds no behaviour.
 */
using System.Windows;

namespace NorveVia.Kis.UI.ApplicationControl.View.ApplicationActivity
{
    public partial class ApplicationExecuteChainView : Window
    {
        public ApplicationExecuteChainView()
        {
            InitializeComponent();
        }
    }
}
