/*
 * Builds one semicolon-separated display string from a sequence of scan scope items for a binding.
 * Enabled items add their path, or, if they have none, a localized string looked up by item type
 * in the ScanScopeTypes collection; disabled items are skipped.
 */
using System;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;


namespace NorveVia.Kis.UI.Settings.Converters
{
    public class ScanScopeItemsToLocalizedStringConverter : ValueConverterMarkupExtension<ScanScopeItemsToLocalizedStringConverter>
    {
        /// <summary>
        /// Reads and writes the provider field's collection, so it must be set before Convert meets
        /// items without a path.
        /// </summary>
        public ResourceCollection ScanScopeTypes
        {
            get { return _scanScopeTypesProvider.Collection; }
            set { _scanScopeTypesProvider.Collection = value; }
        }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var scanScope = value as IEnumerable<ScanScopeItem>;
            // Input that is not a scan scope sequence returns Binding.DoNothing, leaving the
            // target's current value.
            if (scanScope == null)
                return System.Windows.Data.Binding.DoNothing;

            var result = new List<string>();
            foreach (ScanScopeItem item in scanScope)
            {
                if (!item.Enabled)
                    continue;

                if (item.HasPath)
                {
                    string path = item.Path;
                    result.Add(path);
                }
                else
                {
                    // The cast throws if the resource found for this type is not a LocExtension.
                    var locScope = (LocExtension)_scanScopeTypesProvider.GetResource(item.Type);
                    string scope = locScope.ProvideConstantStringValue();
                    result.Add(scope);
                }
            }

            // Items with path "D:\Data" plus one typed item give "D:\Data; " followed by the
            // localized text; no enabled items give an empty string.
            return string.Join("; ", result);
        }

        // Provides resources for scope items according to ScanScopeItem.Type.
        private readonly ResFromCollectionExtension _scanScopeTypesProvider = new ResFromCollectionExtension();
    }
}
