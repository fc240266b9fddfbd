/*
 * Code-behind for a plain user control that only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.PerformanceTools.View
{
    public partial class SpeedUpComputerLaunchPage : UserControl
    {
        public SpeedUpComputerLaunchPage()
        {
            this.InitializeComponent();
        }
    }
}
