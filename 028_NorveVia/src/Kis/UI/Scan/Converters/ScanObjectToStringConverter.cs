/*
 * Converts a scan object key for display: "System Memory" becomes a localized resource, and any
 * other key is either forced to left-to-right text or returned unchanged.
 */
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.Kis.UI.Scan.Converters
{
    public class ScanObjectToStringConverter : ResourceConverterExtension
    {
        private const string SystemMemory = "System Memory";

        public bool ForceLeftToRight { get; set; } = false;

        protected override object Convert(object key)
        {
            // The ordinal comparison is case-sensitive, so "system memory" goes to the other
            // branches.
            return string.CompareOrdinal(key.ToString(), SystemMemory) == 0
                ? new LocExtension { Key = "ScanObjectSystemMemory", Scope = "ScanTask" }
                : ForceLeftToRight
                    ? key.ToString().CreateLeftToRightString()
                    : (object)key;
        }
    }
}
