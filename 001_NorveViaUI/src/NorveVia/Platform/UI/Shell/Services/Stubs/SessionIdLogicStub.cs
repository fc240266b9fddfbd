/*
 * Implements ISessionIdLogic without tracking anything: every method that returns a session id
 * returns Guid.Empty and the window-closed handler does nothing.
 */
using System;
using System.Windows;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;

namespace NorveVia.Platform.UI.Shell.Services.Stubs
{
    public sealed class SessionIdLogicStub : ISessionIdLogic
    {
        public Guid GetCurrentSessionId()
        {
            return Guid.Empty;
        }

        public Guid GetCurrentSessionIdAsPrevious()
        {
            return Guid.Empty;
        }

        public Guid? HandleAutoClickEvent(DependencyObject clickTarget, TriggerType triggerType)
        {
            // Returns an empty Guid, not null, so a caller testing HasValue sees a value.
            return Guid.Empty;
        }

        public Guid HandleAutoNavigationEvent(DependencyObject targetView, UiEvent uiEvent)
        {
            return Guid.Empty;
        }

        public void HandleMainWindowClosed()
        {
        }

        public Guid HandleManualClickEvent()
        {
            return Guid.Empty;
        }

        public Guid HandleToastClickEvent(Guid toastSessionId)
        {
            return Guid.Empty;
        }

        public Guid HandleManualNavigationEvent(UiEvent uiEvent)
        {
            return Guid.Empty;
        }

        public Guid HandleToastShownEvent()
        {
            return Guid.Empty;
        }
    }
}
