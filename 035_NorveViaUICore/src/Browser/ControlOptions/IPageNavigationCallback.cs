/*
 * Answers a navigation request for a URI through the out flag isAllowed.
 */
using System;

namespace NorveVia.UI.Core.Browser.ControlOptions;

public interface IPageNavigationCallback
{
    void PageNavigationRequested(Uri uri, out bool isAllowed);
}
