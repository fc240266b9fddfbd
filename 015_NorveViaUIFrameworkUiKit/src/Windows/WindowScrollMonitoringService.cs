/*
 * Tags each WPF mouse-wheel event on a window as coming from a touchpad, a touchscreen or pen, or
 * a mouse wheel. Setting the attached IsEnabled property creates one service per window, stores it
 * in the Instance property, and later hooks the window's native messages. The native classifier
 * records the device behind each native wheel message in a small ring buffer, and GetSource
 * matches the WPF event against it by delta and time. When no record matches, a heuristic
 * classifier guesses from stylus presence, the size of the delta, and how recently a precision
 * event was seen.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods;
using NorveVia.UI.Framework.NativeMethods.Api.User32;
using NorveVia.UI.Framework.NativeMethods.Api.User32.Enums;
using NorveVia.UI.Framework.NativeMethods.Api.User32.Structs;
using NorveVia.UI.Framework.NativeMethods.Common;
using NorveVia.UI.Framework.NativeMethods.SafeHandles;
using NorveVia.UI.Framework.NativeMethods.Utils;

namespace NorveVia.UI.Framework.UiKit.Windows;

public sealed partial class WindowScrollMonitoringService
{
    /// <summary>
    /// The owner must be a Window, or the guard in OnIsEnabledChanged rejects it.
    /// </summary>
    public static readonly DependencyProperty IsEnabledProperty =
        DependencyProperty.RegisterAttached(
            "IsEnabled",
            typeof(bool),
            typeof(WindowScrollMonitoringService),
            new PropertyMetadata(false, OnIsEnabledChanged));

    /// <summary>
    /// Keeps one service per window, so toggling IsEnabled reuses the same instance and its
    /// recorded state.
    /// </summary>
    public static readonly DependencyProperty InstanceProperty =
        DependencyProperty.RegisterAttached(
            "Instance",
            typeof(WindowScrollMonitoringService),
            typeof(WindowScrollMonitoringService),
            new PropertyMetadata(null));

    private static readonly ComponentTracer _tracer = ComponentTracer.Get("WindowScrollMonitoringService");

    private readonly string _windowId;
    /// <summary>
    /// Dispose sets this to null, and Initialize restores it from TargetWindow.
    /// </summary>
    private Window? _window;

    private readonly NativeClassifier _nativeClassifier = new();

    private readonly HeuristicClassifier _heuristicClassifier = new();

    /// <summary>
    /// The constructor is private, so instances are only created by OnIsEnabledChanged, one per
    /// window.
    /// </summary>
    private WindowScrollMonitoringService(Window window)
    {
        _window = window;
        _windowId = WindowIdFactory.GetDefaultWindowId(_window);
    }

    public static bool GetIsEnabled(DependencyObject element) =>
        (bool)element.GetValue(IsEnabledProperty);

    public static void SetIsEnabled(DependencyObject element, bool value) =>
        element.SetValue(IsEnabledProperty, value);

    /// <summary>
    /// Enabling waits for WhenSourceInitialized, since attaching the hook and registering the
    /// window use the native handle. Disabling calls Dispose directly, the same method that handles
    /// Closed.
    /// </summary>
    private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        Window window = Guard.EnsureArgumentIsInstanceOfType<Window>(d);
        if (window.GetValue(InstanceProperty) is not WindowScrollMonitoringService service)
        {
            service = new WindowScrollMonitoringService(window);
            window.SetValue(InstanceProperty, service);
        }

        var isEnabled = (bool)e.NewValue;
        if (isEnabled)
        {
            window.WhenSourceInitialized(() => service.Initialize());
        }
        else
        {
            service.Dispose(service, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Returns null for a window on which IsEnabled has never changed.
    /// </summary>
    public static WindowScrollMonitoringService? GetInstance(Window window)
    {
        Guard.ArgumentIsNotNull(window);
        return (WindowScrollMonitoringService?)window.GetValue(InstanceProperty);
    }

    /// <summary>
    /// Stays set after Dispose, which is what lets Initialize reuse the window.
    /// </summary>
    public Window? TargetWindow { get; private set; }

    public bool IsInitialized { get; private set; }

    /// <summary>
    /// A native Touchpad result is also fed to the heuristic classifier. For 500 ms after it, wheel
    /// deltas that are multiples of 120 and that the native path cannot match are still reported as
    /// Touchpad.
    /// </summary>
    public WindowScrollSource GetSource(MouseWheelEventArgs e)
    {
        Guard.ArgumentIsNotNull(e);

        WindowScrollSource source = _nativeClassifier.Classify(e);
        if (source != WindowScrollSource.Unknown)
        {
            if (source == WindowScrollSource.Touchpad)
            {
                _heuristicClassifier.NotePrecisionEvent(e.Timestamp);
            }

            return source;
        }

        return _heuristicClassifier.Classify(e);
    }

    private void Initialize()
    {
        // A repeat enable is ignored here. After Dispose, _window is restored from TargetWindow,
        // so the same instance can initialize again.
        _window ??= TargetWindow;
        if (IsInitialized || _window == null)
        {
            return;
        }

        IsInitialized = true;
        TargetWindow = _window;
        // Removing the handler before adding it keeps a second Initialize from subscribing Dispose
        // twice.
        TargetWindow.Closed -= Dispose;
        TargetWindow.Closed += Dispose;

        _nativeClassifier.Attach(_window);
        _tracer.TraceInformation($"Service initialized. Target window: '{_windowId}'. Touchpad window registration: {_nativeClassifier.IsTouchpadWindowRegistered}.");
    }

    /// <summary>
    /// Also runs as the Closed handler. The IsInitialized check makes repeat calls do nothing. The
    /// Closed subscription and TargetWindow are left in place.
    /// </summary>
    private void Dispose(object? sender, EventArgs e)
    {
        if (!IsInitialized)
        {
            return;
        }

        _nativeClassifier.Detach();

        _window = null;
        IsInitialized = false;
        _tracer.TraceInformation($"Service disposed. Target window: '{_windowId}'.");
    }


    private sealed partial class NativeClassifier
    {
        /// <summary>
        /// These are static, so each API is probed once per process, on first use, and the result
        /// is shared by all instances.
        /// </summary>
        private static readonly Lazy<bool> _isTouchpadRegistrationAvailable = new(() =>
            SafeDynamicModuleHandle.IsSystemProcAvailable("user32.dll", "RegisterTouchpadCapableWindow"));

        private static readonly Lazy<bool> _isPointerTypeAvailable = new(() =>
            SafeDynamicModuleHandle.IsSystemProcAvailable("user32.dll", "GetPointerType"));

        private static readonly Lazy<bool> _isInputMessageSourceAvailable = new(() =>
            SafeDynamicModuleHandle.IsSystemProcAvailable("user32.dll", "GetCurrentInputMessageSource"));

        /// <summary>
        /// Holds the eight most recent classified native wheel messages. The slot index wraps, so
        /// the oldest record is overwritten.
        /// </summary>
        private const int WheelRecordCapacity = 8;

        private const int PointerCorrelationToleranceMs = 100;

        private const int TimestampMatchToleranceMs = 100;

        private readonly WheelRecord[] _wheelRecords = new WheelRecord[WheelRecordCapacity];

        private Window? _window;

        private string _windowId = string.Empty;

        private int _wheelRecordIndex;

        /// <summary>
        /// Holds the last WM_POINTERWHEEL or WM_POINTERHWHEEL result until a mouse-wheel message
        /// with the same delta arrives to claim it.
        /// </summary>
        private WindowScrollSource _pendingPointerSource;

        private int _pendingPointerDelta;

        private int _pendingPointerTime;

        public bool IsTouchpadWindowRegistered { get; private set; }

        public void Attach(Window window)
        {
            _window = window;
            _windowId = WindowIdFactory.GetDefaultWindowId(window);

            HwndSourceHook hook = new WindowHookBuilder(WindowHooks.ScrollMonitoringHook)
                .AddHandler(WindowMessage.WM_POINTERWHEEL, WndProcOnPointerWheel)
                .AddHandler(WindowMessage.WM_POINTERHWHEEL, WndProcOnPointerWheel)
                .AddHandler(WindowMessage.WM_MOUSEWHEEL, WndProcOnMouseWheel)
                .AddHandler(WindowMessage.WM_MOUSEHWHEEL, WndProcOnMouseWheel)
                .Build();

            WindowHookStorage.AddHook(window, hook, WindowHooks.ScrollMonitoringHook);

            // The result is exposed through IsTouchpadWindowRegistered and written to the trace by
            // Initialize.
            TryRegisterTouchpadCapableWindow();
        }

        /// <summary>
        /// Returns early if Attach never ran. The hook is removed by window id, which was captured
        /// in Attach.
        /// </summary>
        public void Detach()
        {
            if (_window == null)
            {
                return;
            }

            TryUnregisterTouchpadCapableWindow();

            WindowHookStorage.RemoveHook(_windowId, WindowHooks.ScrollMonitoringHook);

            _window = null;
        }

        /// <summary>
        /// Scans all eight slots and returns the first match in array order, which need not be the
        /// newest. A match needs a known source, an equal delta, and a time gap from -99 to 99 ms.
        /// For a record at 1000 with delta 120, an event at 1080 with delta 120 matches (gap 80).
        /// An event at 1100 does not match (gap 100).
        /// </summary>
        public WindowScrollSource Classify(MouseWheelEventArgs e)
        {
            for (int i = 0; i < WheelRecordCapacity; i++)
            {
                WheelRecord record = _wheelRecords[i];
                if (record.Source == WindowScrollSource.Unknown || record.Delta != e.Delta)
                {
                    continue;
                }

                int diff = e.Timestamp - record.Time;
                if (diff > -TimestampMatchToleranceMs && diff < TimestampMatchToleranceMs)
                {
                    return record.Source;
                }
            }

            return WindowScrollSource.Unknown;
        }

        /// <summary>
        /// Leaves handled false and returns zero, so the message still reaches WPF and later
        /// produces the MouseWheelEventArgs that Classify matches.
        /// </summary>
        private nint WndProcOnPointerWheel(nint hwnd, nint wParam, nint lParam, ref bool handled)
        {
            RecordPointerWheel(wParam);
            return nint.Zero;
        }

        private nint WndProcOnMouseWheel(nint hwnd, nint wParam, nint lParam, ref bool handled)
        {
            RecordMouseWheel(wParam);
            return nint.Zero;
        }

        /// <summary>
        /// The pointer id goes through ushort before uint so a negative short is not sign-extended.
        /// For example, -1 becomes 65535, not 4294967295.
        /// </summary>
        private void RecordPointerWheel(nint wParam)
        {
            if (!_isPointerTypeAvailable.Value)
            {
                return;
            }

            if (!ParamSplitter.TryGetHiLoWords((long)wParam, out short pointerId, out short delta))
            {
                return;
            }

            PointerInputType pointerType = default;
            if (!User32Dll.GetPointerType((uint)(ushort)pointerId, ref pointerType))
            {
                return;
            }

            _pendingPointerSource = MapPointerType(pointerType);
            _pendingPointerDelta = delta;
            // Uses the same GetMessageTime clock as RecordMouseWheel, so the two times can be
            // compared directly.
            _pendingPointerTime = User32Dll.GetMessageTime();
        }

        private void RecordMouseWheel(nint wParam)
        {
            // Only the delta is needed here, so the other word is discarded.
            if (!ParamSplitter.TryGetHiLoWords((long)wParam, out _, out short delta))
            {
                return;
            }

            int deltaInt = delta;
            int time = User32Dll.GetMessageTime();
            WindowScrollSource source = WindowScrollSource.Unknown;

            // Takes the pending pointer source only if the mouse message has the same delta and
            // arrives 0 to 99 ms after it. For example, a pointer message at 5000 and a mouse
            // message at 5030, both with delta 120, pair up. Clearing the pending source
            // afterwards lets one pointer message label at most one mouse message.
            if (_pendingPointerSource != WindowScrollSource.Unknown &&
                _pendingPointerDelta == deltaInt &&
                (time - _pendingPointerTime) is >= 0 and < PointerCorrelationToleranceMs)
            {
                source = _pendingPointerSource;
                _pendingPointerSource = WindowScrollSource.Unknown;
            }

            if (source == WindowScrollSource.Unknown)
            {
                // Used as a fallback when no pointer message paired up. A mouse device maps to
                // Unknown here.
                source = GetSourceFromInputMessageSource();
            }

            // Only known sources are stored. For example, after writing slot 7 the index wraps to
            // 0.
            if (source != WindowScrollSource.Unknown)
            {
                _wheelRecords[_wheelRecordIndex] =
                    new WheelRecord { Time = time, Delta = deltaInt, Source = source };
                _wheelRecordIndex = (_wheelRecordIndex + 1) % WheelRecordCapacity;
            }
        }

        /// <summary>
        /// Leaves IsTouchpadWindowRegistered unchanged when the API is missing or no window is
        /// attached.
        /// </summary>
        private void TryRegisterTouchpadCapableWindow()
        {
            if (!_isTouchpadRegistrationAvailable.Value)
            {
                return;
            }

            if (_window == null)
            {
                return;
            }

            var hwnd = new WindowInteropHelper(_window).Handle;
            IsTouchpadWindowRegistered = User32Dll.RegisterTouchpadCapableWindow(hwnd, true);
        }

        /// <summary>
        /// Pen and touch both map to Touchscreen. Any unlisted type gives Unknown, and
        /// RecordPointerWheel then stores it as the pending source, which RecordMouseWheel ignores.
        /// </summary>
        private static WindowScrollSource MapPointerType(PointerInputType pointerType) =>
            pointerType switch
            {
                PointerInputType.Touchpad => WindowScrollSource.Touchpad,
                PointerInputType.Touch => WindowScrollSource.Touchscreen,
                PointerInputType.Pen => WindowScrollSource.Touchscreen,
                PointerInputType.Mouse => WindowScrollSource.MouseWheel,
                _ => WindowScrollSource.Unknown
            };

        /// <summary>
        /// There is no Mouse case, so a mouse device yields Unknown and RecordMouseWheel stores no
        /// record for it.
        /// </summary>
        private static WindowScrollSource MapInputMessageDeviceType(InputMessageDeviceType deviceType) =>
            deviceType switch
            {
                InputMessageDeviceType.Touchpad => WindowScrollSource.Touchpad,
                InputMessageDeviceType.Pen => WindowScrollSource.Touchscreen,
                InputMessageDeviceType.Touch => WindowScrollSource.Touchscreen,
                _ => WindowScrollSource.Unknown
            };

        private static WindowScrollSource GetSourceFromInputMessageSource()
        {
            if (!_isInputMessageSourceAvailable.Value)
            {
                return WindowScrollSource.Unknown;
            }

            InputMessageSource source = default;
            if (!User32Dll.GetCurrentInputMessageSource(ref source))
            {
                return WindowScrollSource.Unknown;
            }

            return MapInputMessageDeviceType(source.DeviceType);
        }

        /// <summary>
        /// Time holds GetMessageTime milliseconds, which Classify compares with
        /// MouseWheelEventArgs.Timestamp.
        /// </summary>
        private struct WheelRecord
        {
            public int Time;

            public int Delta;

            public WindowScrollSource Source;
        }
    }

    private sealed class HeuristicClassifier
    {
        /// <summary>
        /// Length in milliseconds of the window after a precision event during which whole-notch
        /// deltas still count as Touchpad.
        /// </summary>
        private const int PrecisionStickyWindowMs = 500;

        private bool _hasPrecisionWheelEvents;

        private int _lastPrecisionWheelEventTimestamp;

        /// <summary>
        /// The checks run in order. A stylus device means Touchscreen. A delta that is not a
        /// multiple of 120 (for example 40 or -60) means Touchpad and refreshes the timestamp. A
        /// multiple of 120 within 500 ms of the last precision event stays Touchpad. If the last
        /// precision event was at 2000, an event at 2300 gives Touchpad and one at 2600 gives
        /// MouseWheel.
        /// </summary>
        public WindowScrollSource Classify(MouseWheelEventArgs e)
        {
            if (e.StylusDevice != null)
            {
                return WindowScrollSource.Touchscreen;
            }

            if (e.Delta % 120 != 0)
            {
                NotePrecisionEvent(e.Timestamp);
                return WindowScrollSource.Touchpad;
            }

            if (_hasPrecisionWheelEvents &&
                e.Timestamp - _lastPrecisionWheelEventTimestamp < PrecisionStickyWindowMs)
            {
                return WindowScrollSource.Touchpad;
            }

            return WindowScrollSource.MouseWheel;
        }

        /// <summary>
        /// Called both by Classify and by GetSource for native Touchpad results. The flag keeps the
        /// default timestamp of zero from counting before any precision event has been seen.
        /// </summary>
        public void NotePrecisionEvent(int timestamp)
        {
            _hasPrecisionWheelEvents = true;
            _lastPrecisionWheelEventTimestamp = timestamp;
        }
    }
}
