/*
 * Code-behind for a placeholder window that only loads its XAML.
 */
using System.Windows;

namespace NorveVia.Kis.UI.SafeMode.View
{
    public partial class SafeModeStubWindow : Window
    {
        public SafeModeStubWindow()
        {
            InitializeComponent();
        }
    }
}
