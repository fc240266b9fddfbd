/*
 * Chooses the caption for a scan tile. When no scan is running it returns ScanCaption. With one
 * running scan it returns that scan type's resource from ScanTypes, and with several it returns a
 * localized "several scans" string carrying the count. Anything that is not a scan tile view model
 * leaves the binding target unchanged.
 */
using System;
using System.Windows.Data;
using NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.Kis.UI.Dashboard.Converters
{
    public class ScanTileCaptionConverter : ResourceConverterExtension
    {
        private readonly ResFromCollectionExtension _scanTypeProvider = new ResFromCollectionExtension();

        public ScanTileCaptionConverter() { }

        public ResourceCollection ScanTypes
        {
            get => _scanTypeProvider.Collection;
            set => _scanTypeProvider.Collection = value;
        }

        public LocExtension ScanCaption { get; set; }

        protected override object Convert(object key)
        {
            if (key is ScanActionsTileViewModel scanTile)
            {
                if (!scanTile.IsRunning)
                    return ScanCaption;

                var currentScans = scanTile.CurrentScans;
                // A running tile must expose its scan list, and a null list fails this guard
                // before the Length switch.
                Guard.IsNotNull(currentScans, "currentScan");

                // Zero scans while IsRunning is true yields DoNothing, which keeps the previous
                // caption.
                return currentScans.Length switch
                {
                    0 => Binding.DoNothing,
                    1 => _scanTypeProvider.GetResource(currentScans[0].ScanTaskType),
                    _ => LocalizedResourcesProvider.GetResourceStringWithParam(
                            "SeveralScansRunning",
                            "Dashboard",
                            "ScanTasksCount",
                            currentScans.Length.ToString()),
                };
            }
            return Binding.DoNothing;
        }
    }
}
