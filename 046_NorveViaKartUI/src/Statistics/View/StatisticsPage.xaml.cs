/*
 * Code-behind for the statistics page; it only loads its markup.
 */
using System.Windows.Controls;

namespace NorveVia.Kart.UI.Statistics.View
{
    public partial class StatisticsPage : UserControl
    {
        public StatisticsPage()
        {
            InitializeComponent();
        }
    }
}
