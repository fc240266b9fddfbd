/*
 * View model contract for a browser popup: it combines the page-loaded and navigation callbacks
 * with browser options, a content provider, a settable title, busy and close-request flags, two
 * commands and a Closed event.
 */
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Chat.ViewModel
{
    public interface IBrowserPopupViewModel : IPageLoadedCallback, IPageNavigationCallback
    {
        BrowserControlOptions BrowserOptions { get; }

        ContentProvider UriProvider { get; }

        String Title { get; set; }

        Boolean IsLongOperation { get; }

        Boolean IsCloseRequested { get; }

        ICommand OnBrowserLoadedCommand { get; }

        ICommand CloseButtonCommand { get; }

        event Action Closed;
    }
}
