/*
 * Settable flags that enable main-window navigation and back navigation, each with its own change
 * event.
 */
using System;

namespace NorveVia.UI.Platform.Services.ViewNavigation
{

public interface IMainWindowNavigationController
{
    bool IsNavigationEnabled { get; set; }
    bool IsNavigationBackEnabled { get; set; }
    event EventHandler IsNavigationEnabledChanged;
    event EventHandler IsNavigationBackEnabledChanged;
}

} // NorveVia.UI.Platform.Services.ViewNavigation
