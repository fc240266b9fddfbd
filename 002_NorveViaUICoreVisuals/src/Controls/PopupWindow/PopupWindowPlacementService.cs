/*
 * Keeps the kind of each registered popup window and stacks the windows in the bottom-right corner
 * of the scaled work area. TryAdjustPopupWindowPlacement places the given window by its kind, and
 * placing an alert also pushes up the UI notifications and balloons above it. Positions last set
 * for balloons and for windows placed as UI notifications are recorded. Windows moved elsewhere
 * since then are left alone when others are lifted.
 */
namespace NorveVia.UI.Core.Visuals.Controls.PopupWindow
{
    using global::NorveVia.UI.Core.Log;
    using global::NorveVia.UI.Framework.Exceptions;
    using global::NorveVia.UI.Framework.Extensions.Doubles;
    using global::NorveVia.UI.Framework.Guards;
    using global::NorveVia.UI.Framework.Log;
    using global::NorveVia.UI.Framework.UiKit.Windows;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// Service used for popup window placement.
    /// </summary>
    public sealed class PopupWindowPlacementService
    {
        readonly ComponentTracer Tracer;

        /// <summary>
        /// Registered windows and their kinds; every stacking query walks this dictionary.
        /// </summary>
        private readonly Dictionary<Window, PopupWindowKind> _popupWindowKindDictionary = 
            new(new IdentityEqualityComparer());

        /// <summary>
        /// Left and Top last assigned to each balloon by this service, compared with its current
        /// position to tell whether it may be lifted.
        /// </summary>
        private readonly Dictionary<Window, double> _balloonWindowLeftDictionary = 
            new(new IdentityEqualityComparer());

        private readonly Dictionary<Window, double> _balloonWindowTopDictionary = 
            new(new IdentityEqualityComparer());

        /// <summary>
        /// Same record for windows placed as UI notifications, including the KlNotifier and
        /// FigleafNotify kinds.
        /// </summary>
        private readonly Dictionary<Window, double> _uiNotificationWindowLeftDictionary = 
            new(new IdentityEqualityComparer());

        private readonly Dictionary<Window, double> _uiNotificationWindowTopDictionary = 
            new(new IdentityEqualityComparer());

        /// <summary>
        /// Create new <see cref="PopupWindowPlacementService"/>.
        /// </summary>
        public PopupWindowPlacementService()
        {
            Tracer = ComponentTracer.Get(CoreTraceComponents.Drawing, this, false);
        }

        /// <summary>
        /// Register window with its PopupWindowKind.
        /// </summary>
        /// <param name="popupWindow"> Window to register. </param>
        /// <param name="popupWindowKind"> Window's kind. </param>
        public void RegisterPopupWindow(PopupWindow popupWindow, PopupWindowKind popupWindowKind)
        {
            Guard.ArgumentIsNotNull(popupWindow);
            // None is rejected, and Dictionary.Add throws if the same window registers twice.
            Guard.Argument(popupWindowKind != PopupWindowKind.None);

            _popupWindowKindDictionary.Add(popupWindow, popupWindowKind);
        }

        /// <summary>
        /// Adjust popup window placement on WorkArea.
        /// </summary>
        /// <param name="popupWindow"> Window to adjust placement for. </param>
        /// <returns> True if placement adjusting succeeded, False otherwise. </returns>
        public bool TryAdjustPopupWindowPlacement(PopupWindow popupWindow)
        {
            Guard.ArgumentIsNotNull(popupWindow);
            NorveVia.UI.Framework.UiKit.Windows.WindowScreenMonitoringService windowService;

            // Windows that were never registered are not placed.
            if (!_popupWindowKindDictionary.TryGetValue(popupWindow, out NorveVia.UI.Core.Visuals.Controls.PopupWindow.PopupWindowKind popupWindowKind))
            {
                return false;
            }

            windowService = WindowScreenMonitoringService.GetInstance(popupWindow);

            // Until the screen monitor is initialized no work area is known; PopupWindow retries
            // through WhenInitialized.
            if (!windowService.IsInitialized)
            {
                return false;
            }

            string windowId = WindowIdFactory.GetDefaultWindowId(popupWindow);
            var scaledWorkArea = windowService.GetScaledWorkArea();
            Tracer.TraceMethodStart($"Window {windowId}: " +
                $"WorkArea={windowService.WorkArea}, ScaledWorkArea={scaledWorkArea}, " +
                $"ActualWidth={popupWindow.ActualWidth}, ActualHeight={popupWindow.ActualHeight}, " +
                $"Left={popupWindow.Left}, Top={popupWindow.Top}.");
            var windowTop = popupWindow.Top;
            switch (popupWindowKind)
            {
                case PopupWindowKind.Alert:
                case PopupWindowKind.ClickableCard:
                    // The alert takes the corner, then unchanged UI notifications move just above
                    // it, then balloons go above the highest of those. With no notification to
                    // lift, balloons go directly above the alert.
                    windowTop = AdjustAlertPlacement(popupWindow, scaledWorkArea);
                    windowTop = LiftUiCustomNotificationWindows(windowTop);
                    LiftBalloonWindows(windowTop);
                    break;
                case PopupWindowKind.Balloon:
                    AdjustBalloonPlacement(popupWindow, scaledWorkArea);
                    break;
                case PopupWindowKind.UiCustomNotification:
                case PopupWindowKind.KlNotifier:
                case PopupWindowKind.FigleafNotify:
                    windowTop = AdjustUiCustomNotificationPlacement(popupWindow, scaledWorkArea);
                    LiftBalloonWindows(windowTop);
                    break;
                case PopupWindowKind.SetPositionOnly:
                    // Anchored bottom-right as an alert is; the windows around it are not lifted.
                    AdjustAlertPlacement(popupWindow, scaledWorkArea);
                    break;
                case PopupWindowKind.Custom:
                    // The window places itself.
                    return false;
                // None cannot be registered, so this branch catches values outside the known
                // kinds.
                case PopupWindowKind.None:
                default:
                    throw new UnexpectedValueException(popupWindowKind);
            }

            Tracer.TraceMethodFinish($"Window {windowId}: " +
                $"Left={popupWindow.Left}, Top={popupWindow.Top}.");
            return true;
        }

        /// <summary>
        /// Unregister window.
        /// </summary>
        /// <param name="popupWindow"> Window to unregister. </param>
        public void UnregisterPopupWindow(PopupWindow popupWindow)
        {
            Guard.ArgumentIsNotNull(popupWindow);

            // The indexer throws if the window was never registered.
            var kind = _popupWindowKindDictionary[popupWindow];
            if (kind == PopupWindowKind.Balloon)
            {
                _balloonWindowLeftDictionary.Remove(popupWindow);
                _balloonWindowTopDictionary.Remove(popupWindow);
            }
            if (kind == PopupWindowKind.UiCustomNotification)
            {
                _uiNotificationWindowLeftDictionary.Remove(popupWindow);
                _uiNotificationWindowTopDictionary.Remove(popupWindow);
            }
            _popupWindowKindDictionary.Remove(popupWindow);
        }

        private double AdjustAlertPlacement(PopupWindow window, Rect workArea)
        {
            // Anchors the window to the bottom-right corner. For example, with Right 1900, Bottom
            // 1000, a 300 by 200 window, OffsetLeft 0 and OffsetTop 10, this gives Left 1600 and
            // Top 790.
            window.Left = workArea.Right - window.ActualWidth - window.OffsetLeft;
            window.Top = workArea.Bottom - window.ActualHeight - window.OffsetTop;
            return window.Top;
        }

        private void AdjustBalloonPlacement(PopupWindow window, Rect workArea)
        {
            window.Left = workArea.Right - window.ActualWidth - window.OffsetLeft;
            // Top is the lowest spot that fits: the smallest of each visible alert's or UI
            // notification's Top minus this height and the work-area bottom minus this height,
            // then less OffsetTop. With an alert at 790 and a 100-high balloon, the candidates are
            // 690 and 900, so 690 is used.
            window.Top = _popupWindowKindDictionary
                    .Where(kv => (kv.Value == PopupWindowKind.Alert || kv.Value == PopupWindowKind.UiCustomNotification) && kv.Key.IsVisible)
                    .Select(kv => kv.Key.Top - window.ActualHeight)
                    .Concat(new[] { workArea.Bottom - window.ActualHeight })
                    .Min() - window.OffsetTop;
            // Recording the position lets LiftBalloonWindows later recognize this balloon as not
            // moved.
            _balloonWindowLeftDictionary[window] = window.Left;
            _balloonWindowTopDictionary[window] = window.Top;
        }

        private double AdjustUiCustomNotificationPlacement(PopupWindow window, Rect workArea)
        {
            window.Left = workArea.Right - window.ActualWidth - window.OffsetLeft;
            // Same rule as for balloons, but only visible alerts push this window up.
            window.Top = _popupWindowKindDictionary
                    .Where(kv => kv.Value == PopupWindowKind.Alert && kv.Key.IsVisible)
                    .Select(kv => kv.Key.Top - window.ActualHeight)
                    .Concat(new[] { workArea.Bottom - window.ActualHeight })
                    .Min() - window.OffsetTop;
            _uiNotificationWindowLeftDictionary[window] = window.Left;
            _uiNotificationWindowTopDictionary[window] = window.Top;
            return window.Top;
        }

        private void LiftBalloonWindows(double windowTop)
        {
            foreach (var window in _popupWindowKindDictionary
                .Where(kv => kv.Value == PopupWindowKind.Balloon && IsBalloonPlacementRemainUnchanged(kv.Key))
                .Select(kv => kv.Key))
            {
                // Every qualifying balloon gets its bottom edge at windowTop.
                window.Top = windowTop - window.ActualHeight;
                _balloonWindowTopDictionary[window] = window.Top;
            }
        }

        private double LiftUiCustomNotificationWindows(double alertWindowTop)
        {
            // Starts at the alert's Top so the alert's Top is returned when no window is lifted.
            // Otherwise it returns the smallest new Top, which the caller uses to place balloons
            // above all of them.
            double topOfTopWindow = alertWindowTop;
            foreach (var window in _popupWindowKindDictionary
                .Where(kv => kv.Value == PopupWindowKind.UiCustomNotification && IsUiCustomNotificationPlacementRemainUnchanged(kv.Key))
                .Select(kv => kv.Key))
            {
                // Each unchanged notification's bottom edge goes to the alert's Top rather than
                // onto the one before it.
                window.Top = alertWindowTop - window.ActualHeight;
                topOfTopWindow = window.Top < topOfTopWindow ? window.Top : topOfTopWindow;
                _uiNotificationWindowTopDictionary[window] = window.Top;
            }
            return topOfTopWindow;
        }

        /// <summary>
        /// True only if this service recorded both coordinates and the window is still nearly
        /// there, so a balloon never placed here, or moved since, is not lifted.
        /// </summary>
        private bool IsBalloonPlacementRemainUnchanged(Window window)
            => _balloonWindowLeftDictionary.TryGetValue(window, out var left)
            && _balloonWindowTopDictionary.TryGetValue(window, out var top)
            && window.Left.NearlyEqual(left)
            && window.Top.NearlyEqual(top);

        private bool IsUiCustomNotificationPlacementRemainUnchanged(Window window)
           => _uiNotificationWindowLeftDictionary.TryGetValue(window, out var left)
           && _uiNotificationWindowTopDictionary.TryGetValue(window, out var top)
           && window.Left.NearlyEqual(left)
           && window.Top.NearlyEqual(top);
    }
}
