/*
 * Immutable view of a search index, carrying what a result needs to be shown and opened: id, type,
 * texts, icon, navigation action and the UseAi flag.
 */
using System;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Models
{
    public sealed class SearchResult
    {
        /// <summary>
        /// Copies the index field by field, and Header becomes HeaderName. ParentId, Contents and
        /// IsVisible are not carried over, so a result cannot reflect later visibility changes of
        /// its index.
        /// </summary>
        public static SearchResult Create(SearchIndex searchIndex)
        {
            return new SearchResult(
                searchIndex.Id,
                searchIndex.Type,
                searchIndex.Header,
                searchIndex.Description,
                searchIndex.NavigationElementName,
                searchIndex.CustomIconInfo,
                searchIndex.NavigateAction,
                searchIndex.UseAi);
        }

        public SearchResult(
            long id,
            SearchIndexType type,
            string headerName,
            string description,
            string navigationElementName,
            IconInfo customIconInfo,
            Action navigateAction,
            bool useAi)
        {
            Id = id;
            Type = type;
            HeaderName = headerName;
            Description = description;
            NavigationElementName = navigationElementName;
            CustomIconInfo = customIconInfo;
            NavigateAction = navigateAction;
            UseAi = useAi;
        }

        /// <summary>
        /// Equals the source index's Id when built through Create, which links a result back to its
        /// index.
        /// </summary>
        public long Id { get; }

        public SearchIndexType Type { get; }

        public string HeaderName { get; }

        public string Description { get; }

        public string NavigationElementName { get; }

        public IconInfo CustomIconInfo { get; }

        public Action NavigateAction { get; }
        
        public bool UseAi { get; }
    }
}
