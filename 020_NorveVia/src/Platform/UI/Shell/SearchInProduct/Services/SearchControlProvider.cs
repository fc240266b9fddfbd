/*
 * Holds shared search UI state: the query text, whether a search is running and whether the search
 * page is open. It raises the matching event only when a value actually changes.
 */
using System;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
    public sealed class SearchControlProvider : ISearchControlProvider
    {
        public event Action<bool> SearchInProgressChanged;
        public event Action<bool> IsSearchPageOpenedChanged;
        public event Action<string> SearchTextChanged;

        private string _searchText;
        private bool _focus;
        private bool _searchInProgress;

        public string SearchText
        {
            get => _searchText;
            set
            {
                // Two nulls compare equal, so setting null over null fires nothing. Any differing
                // character, including a change of case, does fire.
                if (string.Equals(_searchText, value, StringComparison.InvariantCulture))
                {
                    return;
                }

                _searchText = value;
                // Events may have no subscribers, hence the null-conditional invoke. Handlers
                // receive the new value.
                SearchTextChanged?.Invoke(value);
            }
        }

        public bool SearchInProgress
        {
            get => _searchInProgress;
            set
            {
                if (_searchInProgress == value)
                {
                    return;
                }

                _searchInProgress = value;
                SearchInProgressChanged?.Invoke(value);
            }
        }

        public bool IsSearchPageOpened
        {
            // Backed by the field named _focus.
            get => _focus;
            set
            {
                if (_focus == value)
                {
                    return;
                }

                _focus = value;
                IsSearchPageOpenedChanged?.Invoke(value);
            }
        }
    }
}
