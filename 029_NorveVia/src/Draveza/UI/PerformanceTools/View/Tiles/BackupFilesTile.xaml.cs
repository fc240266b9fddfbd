using System.Windows.Controls;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.DataProtection;
using NorveVia.Kis.UI.common.Converters;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.PerformanceTools.View.Tiles
{
    public partial class BackupFilesTile : UserControl
    {
        public BackupFilesTile()
        {
            this.InitializeComponent();

            // Runs after loading so the DataContext is set. Only the IsZennonix case forces a span of
            // 2; otherwise the span is left as it is.
            this.WhenLoaded(() =>
            {
                if ((this.DataContext as BackupFilesViewModel)?.IsZennonix == true)
                {
                    TileSpanConverter.SetStaticSpan(this, 2);
                }
            });
        }
    }
}
