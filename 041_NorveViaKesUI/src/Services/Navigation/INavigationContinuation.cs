/*
 * Registers a callback that receives the navigation outcome, confirmed or cancelled, together with
 * an accompanying object.
 */
using System;

namespace NorveVia.Kes.UI.Services.Navigation
{
    public interface INavigationContinuation
    {
        void Continue(Action<NavigationResult, object> continuation);
    }
    public enum NavigationResult : int
    {
        Cancelled,
        Confirmed,
    }
}
