/*
 * Code-behind for a WPF window; the constructor only loads its XAML content through
 * InitializeComponent.
 */
using System.Windows;

namespace NorveVia.Kis.UI.SystemInfo.View
{
    public partial class LimitedSupportWarning : Window
    {
        public LimitedSupportWarning()
        {
            this.InitializeComponent();
        }
    }
}
