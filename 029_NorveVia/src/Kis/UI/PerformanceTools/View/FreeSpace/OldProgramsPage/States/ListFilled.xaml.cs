/*
 * Code-behind for a WPF user control with no logic of its own beyond loading its markup in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace NorveVia.Kis.UI.PerformanceTools.View.FreeSpace.OldProgramsPage.States
{
    public partial class ListFilled : UserControl, IComponentConnector
    {
        public ListFilled()
        {
            InitializeComponent();
        }
    }
}
