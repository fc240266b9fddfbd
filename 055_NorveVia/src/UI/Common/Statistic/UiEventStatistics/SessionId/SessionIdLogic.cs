/*
 * Assigns GUID session identifiers to views and windows for UI event statistics, and answers which
 * identifier is current at any moment. A click stores the clicked view's identifier and window in
 * the cache and switches priority to the clicked window. A navigation computes a pair of view and
 * previous identifiers and stamps it on the view and its window, together with the last click id;
 * a view in the main window also records the main-window identifier and switches priority to it.
 * The current identifier falls back from cache to main window to a per-process identifier made in
 * the constructor. Closing the main window clears both the cache and the main-window identifier.
 */
using System;
using System.Windows;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Shared.Statistics.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Diagnostics;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Shared.Statistics.UiEventStatistics.Metrics;
using NorveVia.UI.Core.Shared.Statistics.UiEventStatistics.SessionId;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId
{
    public sealed class SessionIdLogic : ISessionIdLogic
    {
        /// <summary>
        /// ClickedWindow is the first member and so the enum's default, which means a new instance
        /// consults the cache before the main-window identifier.
        /// </summary>
        private enum SessionIdPriority
        {
            ClickedWindow,
            MainWindow
        }

        /// <summary>
        /// Generated once per instance and used as the last fallback; HandleManualClickEvent
        /// compares against it to detect that neither the cache nor the main window supplied an
        /// identifier.
        /// </summary>
        private readonly Guid _processSessionId;
        private SessionIdPriority _priority;
        /// <summary>
        /// Set only by navigations that land in the main window, and reset to null by
        /// HandleMainWindowClosed.
        /// </summary>
        private Guid? _mainWindowSessionId;

        private readonly ISessionIdCache _cache;
        /// <summary>
        /// Guid.Empty until the first click is saved, then regenerated by every SaveClickInCache.
        /// It is stamped onto windows so that a second view opened in the same window by the same
        /// click can be recognised.
        /// </summary>
        private Guid _lastClickId;


        public SessionIdLogic(ISessionIdCache cache)
        {
            Tracer = CoreTraceComponents.UiEventStatistics.Get(this);
            _processSessionId = CreateSessionId();
            Tracer.TraceInformation($"set {nameof(_processSessionId)} = {_processSessionId}");

            _cache = cache;
        }

        /// <summary>
        /// Example: after a click, priority is ClickedWindow and the cached click identifier wins;
        /// after a later main-window navigation, priority is MainWindow and the cache is skipped
        /// even if it still holds a value.
        /// </summary>
        public Guid GetCurrentSessionId()
        {
            using var operation = Tracer.MethodOperation();

            if (_priority == SessionIdPriority.ClickedWindow)
            {
                var sessionIdFromCache = GetClickSessionId();
                if (sessionIdFromCache != null)
                    return sessionIdFromCache.Value;
            }

            var sessionIdFromMainWindow = GetMainWindowSessionId();
            if (sessionIdFromMainWindow != null)
                return sessionIdFromMainWindow.Value;

            var sessionIdFromProcess = _processSessionId;
            Tracer.TraceInformation($"Return default sessionId for process, because cache is empty: {sessionIdFromProcess}");
            return sessionIdFromProcess;
        }

        /// <summary>
        /// Unlike GetCurrentSessionId, this consults only the cache and ignores priority, the main
        /// window and the process identifier, so a navigation with no cached click gets Guid.Empty
        /// as its previous identifier.
        /// </summary>
        public Guid GetCurrentSessionIdAsPrevious()
        {
            var sessionIdFromCache = GetClickSessionId();
            if (sessionIdFromCache != null)
                return sessionIdFromCache.Value;

            var sessionIdIsEmpty = Guid.Empty;
            Tracer.TraceInformation($"Return empty sessionId, because cache is empty: {sessionIdIsEmpty}");
            return sessionIdIsEmpty;
        }

        public Guid HandleAutoNavigationEvent(DependencyObject targetView, UiEvent uiEvent)
        {
            Tracer.TraceMethodStart();

            // ReSharper disable once ExceptionNotDocumented Because it is assert
            Guard.AssertIsUiThread();

            // Computed before stamping, so the lookups inside GetViewSessionIds still read the ids
            // left on the view and window by earlier navigations.
            var viewSessionIds = GetViewSessionIds();
            SetSessionIdsToView(targetView, viewSessionIds);

            // Only ProductWindowShownData carries a previous identifier; other event data is left
            // untouched.
            ApplyPreviousSessionId(uiEvent.Data, viewSessionIds.PreviousSessionId);
            var targetViewWindow = Window.GetWindow(targetView);
            if (IsMainWindow(targetViewWindow))
            {
                Tracer.TraceInformation($"TargetView {targetView} belongs to MainWindow, " +
                                        "update sessionId cache");
                _mainWindowSessionId = viewSessionIds.ViewSessionId;
                _priority = SessionIdPriority.MainWindow;
            }

            Tracer.TraceMethodFinish();

            return viewSessionIds.ViewSessionId;

            // Rules are tried in order: notification, back navigation, same click, empty cache or
            // changed window, same window, and finally the cached click identifier.
            SessionIds GetViewSessionIds()
            {
                if (uiEvent.Group.IsNotificationEvent())
                {
                    // Для тостов всегда генерируем новый SessionId, потому что
                    // сами тосты никогда не блокируют UX
                    // пользователя, а также одновременно в ПК может быть отображено
                    // несколько событий одного типа.

                    var sessionIdForToast = CreateSessionId();
                    Tracer.TraceInformation($"Create new SessionId {sessionIdForToast} for view {targetView.GetType()}, " +
                                                  "because target view is Notification");
                    // Toasts get no previous identifier, so Guid.Empty is used.
                    return new SessionIds(sessionIdForToast, Guid.Empty);
                }

                var cachedSessionId = _cache.Get();
                var targetWindow = Window.GetWindow(targetView);
                var previousSessionId = GetCurrentSessionIdAsPrevious();

                // For back navigation, the ids are read from the view itself without searching
                // parents, because they were stamped on it when it was first shown.
                if (cachedSessionId?.TriggerType == TriggerType.BackNavigation)
                {
                    var restoredSessionIds = ViewSessionIds.Get(targetView, false).Item1;
                    if (restoredSessionIds != null)
                    {
                        var backNavigationSessionId = restoredSessionIds.ViewSessionId;
                        var restoredPreviousSessionId = GetPreviousSessionIdFromWindowSessionIds(cachedSessionId?.Window);
                        // Here previousSessionId is the cached click identifier. If it equals the
                        // restored view identifier, using it would make previous equal the view's
                        // own identifier, so the clicked window's stored previous identifier is
                        // used instead when one exists.
                        if (backNavigationSessionId != previousSessionId || restoredPreviousSessionId == null)
                        {
                            Tracer.TraceInformation(
                                $"There is back navigation to {targetView} between two pages with different " +
                                $"SessionIds or wih empty cache, restore sessionId {restoredSessionIds.ViewSessionId}, " +
                                $"and use for previous sessionId: {previousSessionId}");

                            return new SessionIds(restoredSessionIds.ViewSessionId, previousSessionId);
                        }

                        Tracer.TraceInformation(
                            $"There is back navigation to {targetView} between two pages with same SessionIds, " +
                            $"restore sessionId {restoredSessionIds.ViewSessionId}, " +
                            $"and use for previous sessionId: {restoredPreviousSessionId}");

                        return new SessionIds(restoredSessionIds.ViewSessionId, restoredPreviousSessionId.Value);
                    }

                    // With no ids on the view, the remaining rules below decide.
                    Tracer.TraceWarning(
                        $"There is back navigation to {targetView}, but it hasn't sessionIds");
                }

                // The window still carries the current _lastClickId only if a view in it was
                // already handled for this same click, so this view reuses the window's ids.
                var isTheSameClick = targetWindow != null &&
                                     WindowClickId.Get(targetWindow) is { } viewOpeningClickId &&
                                     viewOpeningClickId == _lastClickId;

                if (isTheSameClick)
                {
                    var cachedClickSessionIds = ViewSessionIds.Get(targetWindow, false).Item1;
                    if (cachedClickSessionIds != null)
                    {
                        Tracer.TraceInformation(
                            $"Click {_lastClickId} is already processed by another view in {targetWindow} " +
                            $"use {cachedClickSessionIds} of {targetView}");
                        return cachedClickSessionIds;
                    }

                    Tracer.TraceWarning(
                        $"Click {_lastClickId} is already processed by another view in {targetWindow}, " +
                        $"but it hasn't sessionIds");
                }

                // Compared by reference. After a toast click the cached window is null, so
                // navigation into any real window counts as changed and gets a new identifier,
                // with the toast identifier as previous.
                var isTargetWindowChanged = cachedSessionId?.Window != targetWindow;

                if (cachedSessionId == null || isTargetWindowChanged)
                {
                    // Окно изменилось, генерируем новый SessionId
                    var sessionIdForNoCache = CreateSessionId();

                    if (cachedSessionId == null)
                    {
                        Tracer.TraceInformation(
                            $"Create new SessionId {sessionIdForNoCache} for view {targetView.GetType()}, " +
                            "because cache is empty");
                    }
                    else
                    {
                        Tracer.TraceInformation(
                            $"Create new SessionId {sessionIdForNoCache} for view {targetView.GetType()}, " +
                            $"because target window {targetWindow?.GetType()} is not equal to " +
                            $@"""clicked"" window {cachedSessionId?.Window?.GetType()}");
                    }

                    return new SessionIds(sessionIdForNoCache, previousSessionId);
                }

                // Forward navigation within the window that was clicked reuses the ids stamped on
                // that window.
                if (targetWindow != null)
                {
                    var sameWindowSessionIds = ViewSessionIds.Get(targetWindow, false).Item1;
                    if (sameWindowSessionIds != null)
                    {
                        Tracer.TraceInformation(
                            $"There is forward navigation to {targetView} without " +
                            $"changing window {targetView}, use window {sameWindowSessionIds}");
                        return sameWindowSessionIds;
                    }

                    Tracer.TraceWarning($"There is forward navigation to {targetView} wihout changing window " +
                                              $"{targetWindow}, but it hasn't sessionIds");
                }

                // cachedSessionId cannot be null here, because the branch at the empty-cache check
                // returned. This path is reached when neither the target window nor the cached
                // window exists, or when the target window has no stamped ids.
                return new SessionIds(cachedSessionId.SessionId, previousSessionId);
            }

            // Reads the previous identifier stamped on a window without searching parents; a null
            // window or missing ids give null.
            static Guid? GetPreviousSessionIdFromWindowSessionIds(Window? window)
                => window != null ? ViewSessionIds.Get(window, false).Item1?.PreviousSessionId : null;
        }

        public Guid HandleManualNavigationEvent(UiEvent uiEvent)
        {
            // ReSharper disable once ExceptionNotDocumented Because it is assert
            Guard.AssertIsUiThread();

            // Attributed to the main window, so this also records the main-window identifier and
            // switches priority to MainWindow.
            var sessionId = HandleAutoNavigationEvent(Application.Current.MainWindow, uiEvent);
            return sessionId;
        }

        /// <summary>
        /// Returns a fresh identifier and changes no state; the cache and priority are only
        /// affected if the toast is later clicked.
        /// </summary>
        public Guid HandleToastShownEvent()
        {
            var sessionIdForToast = CreateSessionId();
            Tracer.TraceInformation($"Create new SessionId {sessionIdForToast} for current toast, " +
                                    "because toast is Notification");

            return sessionIdForToast;
        }

        /// <summary>
        /// Returns null when the target is detached from any window or has no stamped ids; in that
        /// case the cache, priority and click id keep their previous values.
        /// </summary>
        public Guid? HandleAutoClickEvent(DependencyObject? clickTarget, TriggerType triggerType)
        {
            Tracer.TraceMethodStart();

            // ReSharper disable once ExceptionNotDocumented Because it is assert
            Guard.AssertIsUiThread();

            var (sessionId, window) = GetSessionIdAndWindowForClickTarget(clickTarget);
            if (sessionId == null || window == null)
                return null;
            
            Tracer.TraceInformation($"Handle click on {clickTarget}, window: {window}, triggerType: {triggerType}");
            SaveClickInCache(new CachedSessionId(sessionId.Value, window, triggerType));
            Tracer.TraceMethodFinish();

            return sessionId;
        }

        /// <summary>
        /// Writes nothing to the cache. It returns whatever GetCurrentSessionId resolves, and warns
        /// when that is the process fallback.
        /// </summary>
        public Guid HandleManualClickEvent()
        {
            var sessionId = GetCurrentSessionId();
            if (sessionId == _processSessionId)
            {
                Tracer.TraceWarning(
                    "No sessionId in cache when process manual click event. Check automatic click handling");
            }

            return sessionId;
        }

        public Guid HandleToastClickEvent(Guid toastSessionId)
        {
            Tracer.TraceWarning($"Handler click on toast with sessionId: {toastSessionId}");
            // Caching with a null window makes the next navigation into any window treat the
            // window as changed.
            SaveClickInCache(new CachedSessionId(toastSessionId, window: null, TriggerType.Common));

            return toastSessionId;
        }

        /// <summary>
        /// Priority is not reset. With both sources cleared, GetCurrentSessionId falls through to
        /// the process identifier whichever priority is set.
        /// </summary>
        public void HandleMainWindowClosed()
        {
            // Главное окно закрылось, и когда мы откроем новое, это уже будет новый сеанс работы в ПК
            Tracer.TraceInformation("Clear saved sessionIds because main window is closed");
            _mainWindowSessionId = null;
            _cache.Clear();
        }

        /// <summary>
        /// searchInParents lets a click on a nested element find the ids stamped on its enclosing
        /// view. The window is still returned when ids are missing, but HandleAutoClickEvent
        /// discards both in that case.
        /// </summary>
        private (Guid? SessionId, Window? Window) GetSessionIdAndWindowForClickTarget(DependencyObject dependencyObject)
        {
            var (sessionIds, window) = ViewSessionIds.Get(dependencyObject, searchInParents: true);
            if (window == null)
            {
                Tracer.TraceError($"{dependencyObject} is not linked to VisualTree anymore.");
                return (null, null);
            }

            if (sessionIds == null)
            {
                Tracer.TraceError($"Session ids on {dependencyObject} are not specified");
                return (null, window);
            }

            var viewSessionId = sessionIds.ViewSessionId;
            Tracer.TraceInformation($"Get SessionId from {dependencyObject}: {viewSessionId}");
            return (viewSessionId, window);
        }

        /// <summary>
        /// The window stamp overwrites ids left by earlier views in that window; later lookups for
        /// same-click, same-window and back-navigation cases read from it.
        /// </summary>
        private void SetSessionIdsToView(DependencyObject targetView, SessionIds sessionIds)
        {
            Tracer.TraceInformation($"Save {sessionIds} to view {targetView}");
            ViewSessionIds.Set(targetView, sessionIds);

            var targetWindow = Window.GetWindow(targetView);
            if (targetWindow != null)
            {
                Tracer.TraceInformation($"Save {sessionIds} to its window {targetWindow}");
                ViewSessionIds.Set(targetWindow, sessionIds);

                var lastClickId = _lastClickId;
                Tracer.TraceInformation($"Save last clickId {lastClickId} to window {targetWindow}");
                // Recording the click id here is what lets a later view opened by the same click
                // match _lastClickId.
                WindowClickId.Set(targetWindow, lastClickId);
            }
        }

        private static bool IsMainWindow(Window? window) => window == Application.Current.MainWindow;

        private Guid CreateSessionId()
        {
            return Guid.NewGuid();
        }

        private Guid? GetMainWindowSessionId()
        {
            var sessionIdMainWindow = _mainWindowSessionId;
            if (sessionIdMainWindow != null)
            {
                Tracer.TraceInformation($"Return main window sessionId: {sessionIdMainWindow}");
                return sessionIdMainWindow;
            }

            return null;
        }

        private Guid? GetClickSessionId()
        {
            var sessionIdForUserEvent = _cache.Get()?.SessionId;

            if (sessionIdForUserEvent != null)
            {
                Tracer.TraceInformation($"Return sessionId from cache: {sessionIdForUserEvent}");
                return sessionIdForUserEvent;
            }

            return null;
        }

        /// <summary>
        /// Each saved click gets a new click id, so windows stamped during earlier clicks no longer
        /// match in the same-click check.
        /// </summary>
        private void SaveClickInCache(CachedSessionId cachedSessionId)
        {
            _cache.Set(cachedSessionId);
            _priority = SessionIdPriority.ClickedWindow;

            var generatedClickId = Guid.NewGuid();
            Tracer.TraceInformation($"Generate new clickId: {generatedClickId}");
            _lastClickId = generatedClickId;
        }

        private void ApplyPreviousSessionId(UiStatisticsData data, Guid previousSessionId)
        {
            if (data is ProductWindowShownData productWindowShownData)
            {
                Tracer.TraceInformation($"Set {nameof(ProductWindowShownData.PreviousSessionId)}: {previousSessionId}");
                // Stored as the GUID's string form.
                productWindowShownData.PreviousSessionId = previousSessionId.ToString();
            }
        }

        /// <summary>
        /// Created in the constructor before any other member is used, since the constructor
        /// already traces through it.
        /// </summary>
        private ComponentTracer Tracer { get; }
    }
}
