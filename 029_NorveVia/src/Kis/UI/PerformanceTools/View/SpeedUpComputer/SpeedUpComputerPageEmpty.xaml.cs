/*
 * Code-behind for a WPF user control whose only logic is loading its markup in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.PerformanceTools.View.SpeedUpComputer
{
    public partial class SpeedUpComputerPageEmpty : UserControl, IComponentConnector
    {
        public SpeedUpComputerPageEmpty()
        {
            InitializeComponent();
        }
    }
}
