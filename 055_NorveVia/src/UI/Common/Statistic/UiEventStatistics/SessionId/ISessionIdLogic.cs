/*
 * Works out session ids for statistics: navigation, toast and click events each return a Guid, a
 * toast click is passed the toast's session id, and closing the main window is reported without a
 * result. TriggerType separates common navigation from back navigation for auto clicks.
 */
using System;
using System.Windows;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId
{
    public enum TriggerType
    {
        Common, //navigation from most of the navigation controls
        BackNavigation //backward navigation from secondary view to main view
    }

    public interface ISessionIdLogic
    {
        Guid GetCurrentSessionId();

        Guid GetCurrentSessionIdAsPrevious();

        Guid HandleAutoNavigationEvent(DependencyObject targetView, UiEvent uiEvent);

        Guid HandleManualNavigationEvent(UiEvent uiEvent);

        Guid HandleToastShownEvent();

        /// <summary>
        /// Nullable: an auto click may yield no session id, so callers must handle null.
        /// </summary>
        Guid? HandleAutoClickEvent(DependencyObject clickTarget, TriggerType triggerType);

        Guid HandleManualClickEvent();

        Guid HandleToastClickEvent(Guid toastSessionId);

        void HandleMainWindowClosed();
    }
}
