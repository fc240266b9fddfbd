/*
 * Window whose code-behind only loads its XAML markup.
 */
using System.Windows;

namespace NorveVia.Kis.UI.ApplicationControl.View.SelectGroupDialog
{
    public partial class SelectGroupWindow : Window
    {
        public SelectGroupWindow()
        {
            InitializeComponent();
        }
    }
}
