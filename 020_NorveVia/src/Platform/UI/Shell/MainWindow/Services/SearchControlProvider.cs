/*
 * Holds the shared state of the search box: its text, whether a search is running, and whether the
 * control is expanded. Each change is announced through an event that carries the new value. Every
 * setter returns early when the value is unchanged, so handlers fire only on real changes, and a
 * handler that writes back the same value cannot loop.
 */
using System;

namespace NorveVia.Platform.UI.Shell.MainWindow.Services
{
    public interface ISearchControlProvider
    {
        string SearchText { get; set; }
        bool SearchInProgress { get; set; }
        bool ExpandSearchControl { get; set; }
        event Action<bool> SearchInProgressChanged;
        event Action<bool> ExpandSearchControlChanged;
        event Action<string> SearchTextChanged;
    }

    public sealed class SearchControlProvider : ISearchControlProvider
    {
        string _searchText;
        public string SearchText
        {
            get => _searchText;
            set
            {
                // Uses an invariant-culture comparison rather than an ordinal one; null equals
                // null, so assigning null to the initial null text raises nothing.
                if (string.Equals(_searchText, value, StringComparison.InvariantCulture))
                    return;

                _searchText = value;
                // Raised after the field is updated, so a handler that reads SearchText sees the
                // new value.
                SearchTextChanged?.Invoke(value);
            }
        }

        private bool _searchInProgress;
        public bool SearchInProgress
        {
            get => _searchInProgress;
            set
            {
                if (_searchInProgress == value)
                    return;

                _searchInProgress = value;
                SearchInProgressChanged?.Invoke(value);
            }
        }

        private bool _focus;
        public bool ExpandSearchControl
        {
            get => _focus;
            set
            {
                if (_focus == value)
                    return;

                _focus = value;
                ExpandSearchControlChanged?.Invoke(value);
            }
        }

        public event Action<bool> SearchInProgressChanged;
        public event Action<bool> ExpandSearchControlChanged;
        public event Action<string> SearchTextChanged;
    }
}
