/*
 * Immutable view of a search index that is handed to search consumers. Create copies the index's
 * id, type, header, description, navigation name, icon and navigate delegate. It leaves out the
 * parent id, the searchable keys and visibility, so a result does not follow later
 * UpdateVisibility calls.
 */
using System;

namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public sealed class SearchResult
    {
        /// <summary>
        /// The index must not be null; its NavigateAction delegate is shared, so invoking the
        /// result's action runs the same navigation.
        /// </summary>
        public static SearchResult Create(SearchIndex searchIndex)
        {
            return new SearchResult(
                searchIndex.Id,
                searchIndex.Type,
                searchIndex.HeaderName,
                searchIndex.Description,
                searchIndex.NavigationElementName,
                searchIndex.CustomIconInfo,
                searchIndex.NavigateAction);
        }

        public SearchResult(long id, SearchIndexType type,
            string headerName, string description, string navigationElementName, IconInfo customIconInfo,
            Action navigateAction)
        {
            Id = id;
            Type = type;
            HeaderName = headerName;
            Description = description;

            NavigationElementName = navigationElementName;
            CustomIconInfo = customIconInfo;

            NavigateAction = navigateAction;
        }

        public long Id { get; }
        public SearchIndexType Type { get; }
        public string HeaderName { get; }
        public string Description { get; }

        public string NavigationElementName { get; }

        public IconInfo CustomIconInfo { get; }

        public Action NavigateAction { get; }
    }
}
