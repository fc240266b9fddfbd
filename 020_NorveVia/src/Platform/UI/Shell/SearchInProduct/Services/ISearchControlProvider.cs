/*
 * Shared state of the search UI: the text, an in-progress flag and a page-opened flag. Each is
 * settable and each has an Action event that carries a value of the property's type.
 */
using System;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Services
{
    public interface ISearchControlProvider
    {
        string SearchText { get; set; }

        bool SearchInProgress { get; set; }

        bool IsSearchPageOpened { get; set; }

        event Action<bool> SearchInProgressChanged;

        event Action<bool> IsSearchPageOpenedChanged;

        event Action<string> SearchTextChanged;
    }
}
