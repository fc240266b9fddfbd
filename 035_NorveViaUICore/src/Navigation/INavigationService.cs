/*
 * Back navigation: a cancelable BackHandler event, CanGoBack, GoBack with an optional target URI
 * reporting success, and GoAway.
 */
using System.ComponentModel;

namespace NorveVia.UI.Core.Navigation;

public interface INavigationService
{
    event CancelEventHandler BackHandler;

    bool CanGoBack { get; }

    void GoAway();

    bool GoBack();

    bool GoBack(string targetUri);
}
