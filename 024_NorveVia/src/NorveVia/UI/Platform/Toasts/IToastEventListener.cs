/*
 * Callback contract for toast outcomes: activation, null-toast activation, three dismissal kinds,
 * and failure with its exception.
 */
using System;

namespace NorveVia.UI.Platform.Toasts
{
    public interface IToastEventListener
    {
        void OnNullToastActivated();
        void OnActivated();
        void OnDismissedByApplication();
        void OnDismissedByUser();
        void OnDismissedByTimeout();
        void OnFailed(Exception e);
    }
}
