/*
 * Receives a page load's outcome: the loaded URI with whether back navigation is possible, or the
 * failing connection state.
 */
using System;
using NorveVia.UI.Core.Browser.Services.StatusCodes;

namespace NorveVia.UI.Core.Browser.ControlOptions;

public interface IPageLoadedCallback
{
    void PageLoadedSuccessfully(Uri uri, bool canGoBack);
    void PageLoadFailed(WebConnection webConnection);
}
