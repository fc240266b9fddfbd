/*
 * Tile control that loads its markup and, once it has loaded, sets a fixed span of 2 only when its
 * data context is a patch management tile view model whose IsZennonix flag is true.
 */
using System.Windows.Controls;
using System.Windows.Markup;
using NorveVia.Kis.UI.common.Converters;
using NorveVia.Kis.UI.PatchManagement.UpdateScan.ViewModel;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.PerformanceTools.View.Tiles
{
    public partial class PatchManagementTile : UserControl, IComponentConnector
    {
        public PatchManagementTile()
        {
            InitializeComponent();
            // The check is deferred to loading because DataContext may not yet be available while
            // the constructor runs.
            this.WhenLoaded(() =>
            {
                // A null DataContext, another view model, or IsZennonix false keeps the default span.
                if (DataContext is PatchManagementTileViewModel { IsZennonix: true })
                {
                    TileSpanConverter.SetStaticSpan(this, 2);
                }
            });
        }
    }
}
