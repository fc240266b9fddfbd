/*
 * Builds localization key names for searchable tiles from a feature name and an index type. For
 * example, "Vpn" with a type named Page gives Searchable_VpnPage_TileHeader.
 */
using NorveVia.Platform.UI.Shell.SearchInProduct.Models;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
    public static class SearchKeyPrefixProvider
    {
        private const string Prefix = "Searchable";
        private const string Header = "TileHeader";
        private const string Description = "TileDescription";

        public static string GetHeaderPrefix(string featureName, SearchIndexType indexType)
        {
            return $"{Prefix}_{featureName}{indexType}_{Header}";
        }

        public static string GetDescriptionPrefix(string featureName, SearchIndexType indexType)
        {
            return $"{Prefix}_{featureName}{indexType}_{Description}";
        }

        public static string GetContentPrefix(string featureName, SearchIndexType indexType)
        {
            // Ends after the underscore, so it is also a leading part of the header and
            // description keys for the same feature and type.
            return $"{Prefix}_{featureName}{indexType}_";
        }
    }
}
