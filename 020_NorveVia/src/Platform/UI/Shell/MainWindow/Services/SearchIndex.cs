/*
 * Describes one searchable navigation target (a page, feature card, settings tile or settings
 * group) with a localized header, a description and the localized strings that search text is
 * matched against. The constructor builds the resource keys through SearchableDictionaryProvider,
 * reads them with the given reader, and then computes visibility once. Later visibility changes
 * take effect only through an explicit UpdateVisibility call. Ids come from a shared static
 * counter that is incremented atomically, so indexes created on different threads still get
 * distinct ids.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public sealed class SearchIndex
    {
        /// <summary>
        /// Value of ParentId that HasParent treats as meaning no parent.
        /// </summary>
        public static uint NoneParentId = 0;
        private readonly Func<bool> _checkVisibility;

        public SearchIndex(long parentId, SearchIndexType indexType, Func<bool> visibilityChecker,
            IReadOnlyCollection<string> indexDictionary, string navigationElementName, Action navigateAction,
            ISearchableDictionaryReader dictionaryReader, IconInfo customIcon = null)
        {
            // _nextId starts at 1 and Interlocked.Increment returns the incremented value, so the
            // first index gets Id 2, and generated ids never equal NoneParentId.
            Id = Interlocked.Increment(ref _nextId);
            ParentId = parentId;

            Type = indexType;
            NavigationElementName = navigationElementName;
            NavigateAction = navigateAction;
            CustomIconInfo = customIcon;
            _checkVisibility = visibilityChecker;

            HeaderName =
                SearchableDictionaryProvider.GetHeaderName(indexDictionary, navigationElementName, indexType,
                    dictionaryReader);
            Description =
                SearchableDictionaryProvider.GetDescriptionName(indexDictionary, navigationElementName,
                    indexType, dictionaryReader);

            SearchableKeys = SearchableDictionaryProvider.CollectDictionaryInScopes(indexDictionary,
                    navigationElementName,
                    indexType, dictionaryReader)
                .ToArray();

            // Must run after HeaderName and _checkVisibility are set, because it reads both.
            UpdateVisibility();
        }

        public long Id { get; }
        public long ParentId { get; }
        public SearchIndexType Type { get; }
        public string NavigationElementName { get; }
        public string HeaderName { get; }

        public string Description { get; }
        public IconInfo CustomIconInfo { get; }
        public string[] SearchableKeys { get; }

        public bool IsVisible { get; private set; }

        public Action NavigateAction { get; }

        public void UpdateVisibility()
        {
            // An empty or whitespace header keeps the index hidden whatever the checker returns;
            // SearchableDictionaryReader returns an empty header when no dictionary holds the key.
            IsVisible = _checkVisibility.Invoke() && HasHeader();
        }

        public bool HasParent() => ParentId != NoneParentId;

        private bool HasHeader() => HeaderName.IsNotNullOrWhiteSpace();

        public override string ToString() => $"Id: \"{Id}\", HeaderName: \"{HeaderName}\", IsVisible: \"{IsVisible}\"";

        private static long _nextId = 1;
    }

    public enum SearchIndexType
    {
        Page,
        FeatureCard,
        SettingsTile,
        SettingsGroup
    }
}
