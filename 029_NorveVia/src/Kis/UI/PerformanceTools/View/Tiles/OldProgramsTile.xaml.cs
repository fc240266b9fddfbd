using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.Kis.UI.common;

namespace NorveVia.Kis.UI.PerformanceTools.View.Tiles
{
    public partial class OldProgramsTile : UserControl, IComponentConnector
    {
        /// <summary>
        /// Tile view with no logic of its own; all layout comes from markup.
        /// </summary>
        public OldProgramsTile()
        {
            InitializeComponent();
        }
    }
}
