/*
 * Code-behind for a user control whose only work is loading its XAML markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kis.UI.Activity.View
{
    public partial class ActivityHistoryChart : UserControl
    {
        public ActivityHistoryChart()
        {
            this.InitializeComponent();
        }
    }
}
