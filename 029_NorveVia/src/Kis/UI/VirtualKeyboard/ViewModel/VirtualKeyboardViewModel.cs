/*
 * View model for an on-screen keyboard that sends key presses to a keyboard service and mirrors
 * the system layout, modifier and NumLock state into per-key view models; it also drives
 * screenshot protection and a mouse filter. Initialize must succeed first: it snapshots the state
 * and starts a 100 ms UI timer, whose Refresh polls the service and relabels keys. Key handling,
 * filter control, ResetModificators and Refresh act only after both Initialize and
 * EnableProtection have run. Key view models are created on demand and cached; Alt, Shift and Ctrl
 * are also kept in a second map so sticky modifiers can be released after an ordinary key goes up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Services.VirtualKeyboard;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.VirtualKeyboard.Extensions;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using ScreenshotProtectionRect = NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ScreenshotProtectionManager.Rect;
using System.Drawing;

namespace NorveVia.Kis.UI.VirtualKeyboard.ViewModel
{
    [UiEventStatistics]
    public sealed class VirtualKeyboardViewModel : BaseViewModel
    {
        #region Constructor

        /// <summary>
        /// Checks all five dependencies for null and keeps them. It builds the mouse filter and the
        /// refresh timer but does not start either, and it does not initialize the service. State
        /// is a default instance here and is replaced by Initialize.
        /// </summary>
        public VirtualKeyboardViewModel(IVirtualKeyboardService virtualKeyboardService,
                                        VirtualKeyboardStateProvider virtualKeyboardStateProvider,
                                        ISelfDefenceControlFacade selfDefenceControlFacade,
                                        INativeKeyboard nativeKeyboard,
                                        ViewNavigator viewNavigator)
        {
            Guard.ArgumentIsNotNull(virtualKeyboardService, "virtualKeyboardService");
            Guard.ArgumentIsNotNull(virtualKeyboardStateProvider, "virtualKeyboardStateProvider");
            Guard.ArgumentIsNotNull(selfDefenceControlFacade, "selfDefenceControlFacade");
            Guard.ArgumentIsNotNull(nativeKeyboard, "nativeKeyboard");
            Guard.ArgumentIsNotNull(viewNavigator, "viewNavigator");

            _virtualKeyboardService       = virtualKeyboardService;
            _virtualKeyboardStateProvider = virtualKeyboardStateProvider;
            _selfDefenceControlFacade     = selfDefenceControlFacade;
            _nativeKeyboard               = nativeKeyboard;
            _viewNavigator                = viewNavigator;

            // Read once at construction, so later changes in the provider are not reflected in
            // this property.
            IsSettingsAvailable = virtualKeyboardStateProvider.IsSettingsAvailable;

            State = new VirtualKeyboardState();
            _mouseFilter = new VirtualKeyboardMouseFilter(virtualKeyboardService, virtualKeyboardStateProvider);
            // Filter events reach subscribers of MouseStateChanged through OnMouseStateChanged,
            // which passes both arguments unchanged.
            _mouseFilter.MouseStateChanged += OnMouseStateChanged;

            // The timer is only created here; Initialize starts it. It calls Refresh every 100 ms
            // on the UI dispatcher at background priority, and Refresh stays a no-op until
            // EnableProtection has also run.
            _refreshTimer = TimerFactory.CreateOnUi(Refresh, TimeSpan.FromMilliseconds(100), DispatcherPriority.Background);

            ExpandKeyboardCommand = new RelayCommand(() => IsExpanded = !IsExpanded);
            ShowSettingsCommand   = new RelayCommand(viewNavigator.ShowAdditionalSettingsPage);
            // Closing goes through the full teardown, which ends by setting CloseRequested.
            CloseCommand          = new RelayCommand(Uninitialize);
        }

        #endregion

        #region CloseRequested

        private bool _closeRequested;

        /// <summary>
        /// Only Uninitialize sets this, always to true. PropertyChanged is raised only on the
        /// false-to-true transition, so the view sees a single signal to close.
        /// </summary>
        public bool CloseRequested
        {
            get { return _closeRequested; }
            private set
            {
                if (_closeRequested == value)
                    return;

                _closeRequested = value;
                RaisePropertyChanged(nameof(CloseRequested));
            }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// A second call only traces. If the service fails to initialize, _isInited stays false, so
        /// a later call can retry, and every guarded operation stays disabled.
        /// </summary>
        public void Initialize()
        {
            if (_isInited)
            {
                VirtualKeyboardTracer.TraceInformationAsync("Virtual keyboard view model is already intialized.");
                return;
            }

            if (!_virtualKeyboardService.Initialize())
            {
                VirtualKeyboardTracer.TraceErrorAsync("Unable to initialize virtual keyboard service.");
                return;
            }

            VirtualKeyboardTracer.TraceInformationAsync("Virtual keyboard service is initialized.");
            // Takes the real NumLock toggle, modifiers and layout as the baseline that Refresh
            // compares each poll against. Keys created afterwards are named from this snapshot.
            State = new VirtualKeyboardState
                            {
                                NumLock     = IsKeyButtonPressed(KeyCode.NumLock),
                                Modificators= GetKeyboardModificators(),
                                Layout      = GetKeyboardLayout(),
                            };
            // The timer is started before the flag is set, but Refresh also needs
            // _isProtectionEnabled, so ticks do nothing until EnableProtection runs.
            _refreshTimer.Start();
            _isInited = true;
            VirtualKeyboardTracer.TraceInformationAsync("Virtual keyboard view model is initialized.");
        }

        #endregion

        #region Uninitialization

        /// <summary>
        /// Does nothing unless initialized. Each teardown step runs through SafeExecute, so an
        /// exception in one step is passed to the exception policy and the later steps still run.
        /// </summary>
        public void Uninitialize()
        {
            if (!_isInited)
            {
                VirtualKeyboardTracer.TraceInformationAsync("Virtual keyboard view model is already uninitialized.");
                return;
            }

            // Stopping the timer first keeps Refresh from polling the service while it is being
            // torn down.
            SafeExecute(() => _refreshTimer.Stop());

            // Сбрасываем модификаторы в случае, если юзер не отжал их вручную перед закрытием окна.
            SafeExecute(ResetModificators);
            // ResetModificators and DisableMouseFilter check IsCompletelyInitialized. They must
            // run before the flags are cleared below, or they would only trace and return.
            SafeExecute(DisableMouseFilter);
            SafeExecute(() => _mouseFilter.StopMouseThread());

            // Отключение защиты от скриншотов может занимать некоторое время, поэтому отключаем в отдельной задаче,
            // что бы не задерживать закрытие окна ввода.
            Task.Factory.StartNew(() =>
                {
                    VirtualKeyboardTracer.TraceInformationAsync("Stop screenshot protection session.");
                    SafeExecute(() => _selfDefenceControlFacade.StopScreenshotProtectionSession());
                });

            // Once both flags are false, any later key event, Refresh tick or filter call is a
            // traced no-op, even before the service itself is shut down.
            _isProtectionEnabled = false;
            _isInited = false;

            // The service is shut down after the flags are cleared. The background protection task
            // may still be running at this point.
            SafeExecute(() => _virtualKeyboardService.Uninitialize());
            VirtualKeyboardTracer.TraceInformationAsync("Virtual keyboard view model uninitialized.");
            CloseRequested = true;

        }

        #endregion

        #region Properties

        /// <summary>
        /// Shared mutable snapshot. Refresh changes its fields in place, and OnKeyDown and OnKeyUp
        /// pass its Modificators and Layout to the service on every call.
        /// </summary>
        private VirtualKeyboardState State { get; set; }

        /// <summary>
        /// Backed by the state provider rather than a field, so the value lives wherever the
        /// provider keeps it. PropertyChanged is raised only when the value actually changes.
        /// </summary>
        public bool IsExpanded
        {
            get { return _virtualKeyboardStateProvider.ShowVirtualKeyboardExpanded; }
            set
            {
                if (_virtualKeyboardStateProvider.ShowVirtualKeyboardExpanded == value)
                    return;

                _virtualKeyboardStateProvider.ShowVirtualKeyboardExpanded = value;
                RaisePropertyChanged(nameof(IsExpanded));
            }
        }

        public bool IsSettingsAvailable { get; }

        public ICommand ExpandKeyboardCommand { get; }

        public ICommand ShowSettingsCommand { get; }

        public ICommand CloseCommand { get; }

        /// <summary>
        /// Starts with an empty handler, so it can be invoked without a null check even when
        /// nothing is subscribed.
        /// </summary>
        public event VirtualKeyboardMouseFilter.MouseStateChangedEventHandler MouseStateChanged = (_, __) => { };

        #endregion

        #region Protection

        /// <summary>
        /// Requires a prior successful Initialize. It starts the screenshot protection session and
        /// the mouse thread, then sets the flag that, together with _isInited, enables key
        /// handling, filter control and Refresh.
        /// </summary>
        public void EnableProtection()
        {
            if (!_isInited)
            {
                VirtualKeyboardTracer.TraceInformationAsync("enable protection: Virtual keyboard view model is not initialized.");
                return;
            }

            _selfDefenceControlFacade.StartScreenshotProtectionSession();
            VirtualKeyboardTracer.TraceInformationAsync("Screenshot protection is enabled.");
            _mouseFilter.StartMouseThread();
            _isProtectionEnabled = true;
        }

        /// <summary>
        /// Not guarded by initialization; the rectangle is converted and passed straight to the
        /// protection facade.
        /// </summary>
        public void UpdateProtectedRect(Rectangle rectangle)
        {
            VirtualKeyboardTracer.TraceInformationAsync("Update protected rect: {0}", rectangle);

            ScreenshotProtectionRect rect = ConvertToNativeRect(rectangle);

            _selfDefenceControlFacade.UpdateProtectedRect(rect);
        }

        /// <summary>
        /// Both Initialize and EnableProtection must have run; Uninitialize clears both flags.
        /// </summary>
        private bool IsCompletelyInitialized => _isInited && _isProtectionEnabled;

        #endregion

        #region MouseFilter

        /// <summary>
        /// Outside the fully initialized state, the call is traced and the filter is left as it is.
        /// </summary>
        public void EnableMouseFilter()
        {
            if (!IsCompletelyInitialized)
            {
                VirtualKeyboardTracer.TraceInformationAsync("enable mouse filter: Virtual keyboard view model is not completely initialized.");
                return;
            }

            _mouseFilter.EnableMouseFilter();
        }

        public void DisableMouseFilter()
        {
            if (!IsCompletelyInitialized)
            {
                VirtualKeyboardTracer.TraceInformationAsync("disable mouse filter: Virtual keyboard view model is not completely initialized.");
                return;
            }

            _mouseFilter.DisableMouseFilter();
        }

        /// <summary>
        /// Reads the filter directly and has no guard. Refresh raises PropertyChanged for it on
        /// every tick so bindings pick up changes made by the filter.
        /// </summary>
        public bool IsMouseFilterEnabled => _mouseFilter.IsFilterEnabled;

        #endregion

        #region Keyboard
        /// <summary>
        /// Returns the cached key or a new one, and in both cases recomputes all its names, type,
        /// visibility and pressed flag from the current State. Calling it again therefore refreshes
        /// the key. Only keys obtained here are handled by OnKeyButtonDown and OnKeyButtonUp; any
        /// other code is traced and ignored.
        /// </summary>
        public KeyButtonViewModel GetOrCreateKeyViewModel(KeyCode keyCode)
        {
            if (!_keys.TryGetValue(keyCode, out var result))
            {
                result = new KeyButtonViewModel
                    {
                        KeyCode = keyCode
                    };
            }

            // Naming happens before caching. For lock keys it also reads the native toggle state
            // through IsKeyButtonPressed.
            OnLayoutChanged(result, State);
            if (!_keys.ContainsKey(keyCode))
            {
                _keys.Add(keyCode, result);
            }

            // Modifier keys are kept in both maps as the same instance, so a flag set through
            // either map is seen in both.
            if (IsAltShiftOrCtrl(keyCode) && !_keysAltShiftCtrl.ContainsKey(keyCode))
            {
                _keysAltShiftCtrl.Add(keyCode, result);
            }

            return result;
        }

        private void OnMouseStateChanged(Option<MouseState> newState, MouseState oldState)
        {
            MouseStateChanged(newState, oldState);
        }

        /// <summary>
        /// Handles three kinds of keys: lock keys toggle on down, modifiers stick until clicked
        /// again, and every other key sends down now and up on OnKeyButtonUp.
        /// </summary>
        public void OnKeyButtonDown(KeyCode keyCode)
        {
            if (!IsCompletelyInitialized)
            {
                VirtualKeyboardTracer.TraceInformationAsync("key button down: Virtual keyboard view model is not completely initialized.");
                return;
            }

            if (!_keys.TryGetValue(keyCode, out var key))
            {
                VirtualKeyboardTracer.TraceProtectedInfoAsync("Unable to find key button. Key code: {0} = {1:X}.", keyCode, (uint) keyCode);
                return;
            }

            // Интересуют кнопки Capslock и NumLock.
            // Согласно документации виртуальной клавиатуры кнопка считается нажатой, если ее статус toggle.
            if (keyCode == KeyCode.NumLock || keyCode == KeyCode.Capslock)
            {
                // Lock keys get an immediate down and up. Because && short-circuits, no up is sent
                // if the down fails, and IsPressed flips only if both succeed. Example: NumLock
                // off and shown unpressed; a click sends down and up and shows it pressed, and the
                // next Refresh aligns it with the native toggle state.
                if (OnKeyDown(keyCode, key.DeadKey) && OnKeyUp(keyCode, key.DeadKey))
                {
                    key.IsPressed = !key.IsPressed;
                }
            }
            // Кнопки-модификаторы Alt, Control и Shift работают по принципу залипания:
            // при нажатии на кнопку, она будет нажата до тех пор, пока ее не нажмут еще раз на клавиатуре.
            else if (IsAltShiftOrCtrl(keyCode))
            {
                OnAltShiftOrCtrlKeyButtonDown(key);
            }
            else
            {
                // A repeated down for a key already shown pressed is dropped, so the service never
                // gets two downs without an up.
                if (key.IsPressed)
                    return;

                // On failure OnKeyDown has already shown the error dialog, and the key stays shown
                // unpressed.
                if (OnKeyDown(keyCode, key.DeadKey))
                {
                    key.IsPressed = true;
                }
            }
        }

        /// <summary>
        /// Only ordinary keys act on up. Lock keys were fully handled on down, and modifiers change
        /// only through their own down clicks.
        /// </summary>
        public void OnKeyButtonUp(KeyCode keyCode)
        {
            if (!IsCompletelyInitialized)
            {
                VirtualKeyboardTracer.TraceInformationAsync("key button up: Virtual keyboard view model is not completely initialized.");
                return;
            }

            if (!_keys.TryGetValue(keyCode, out var key))
            {
                VirtualKeyboardTracer.TraceProtectedInfoAsync("Unable to find key button. Key code: {0} = {1:X}.", keyCode, (uint) keyCode);
                return;
            }

            // Кнопки Capslock и NumLock полностью обрабатываются при нажатии.
            // Кнопки-модификаторы Alt, Control и Shift обрабатываются отдельным событием.
            if (keyCode == KeyCode.NumLock || keyCode == KeyCode.Capslock || IsAltShiftOrCtrl(keyCode))
                return;

            // An up for a key not shown pressed is ignored, which covers a down that failed or was
            // dropped.
            if (!key.IsPressed)
                return;

            if (OnKeyUp(key.KeyCode, key.DeadKey))
            {
                key.IsPressed = false;
            }

            // Runs even if the up failed. Every modifier still shown pressed is released, so
            // clicking Shift and then A types one shifted character and Shift does not stay
            // latched.
            UnpressKeysAltShiftCtrl();
        }

        /// <summary>
        /// Works from State.Modificators as last polled, not the live native state. For each set
        /// flag it sends up for both the left and right variants, with deadKey true, whichever side
        /// is actually down. Results are ignored, and key view models are not updated here.
        /// </summary>
        public void ResetModificators()
        {
            if (!IsCompletelyInitialized)
            {
                VirtualKeyboardTracer.TraceInformationAsync("reset modificators: Virtual keyboard view model is not completely initialized.");
                return;
            }

            var mod = State.Modificators;
            if (mod.HasFlag(Modificators.Alt))
            {
                OnKeyUp(KeyCode.Alt, true);
                OnKeyUp(KeyCode.RightAlt, true);
            }

            if (mod.HasFlag(Modificators.Ctrl))
            {
                OnKeyUp(KeyCode.LeftControl, true);
                OnKeyUp(KeyCode.RightControl, true);
            }

            if (mod.HasFlag(Modificators.Shift))
            {
                OnKeyUp(KeyCode.LeftShift, true);
                OnKeyUp(KeyCode.RightShift, true);
            }
        }

        /// <summary>
        /// Static, and it never touches the service: the names come from the key code in hex with
        /// fixed prefixes. Example: a code with numeric value 65 gives the default name "41", which
        /// GetCorrectedKeyName may adjust; the shifted name is "s-" plus that result. The stub is
        /// not added to any cache.
        /// </summary>
        public static KeyButtonViewModel CreateKeyViewModelStub(KeyCode keyCode)
        {
            var state = new VirtualKeyboardState();
            var defaultName = ((uint)keyCode).ToString("X");

            var hotKeyName = KeyButtonConverters.GetCorrectedKeyName(keyCode, defaultName, state);
            var result = new KeyButtonViewModel
                    {
                        KeyCode                     = keyCode,
                        NormalKeyName               = hotKeyName,
                        ShiftedOrNumLockedKeyName   = "s-" + hotKeyName,
                        CapsedKeyName               = "p-" + hotKeyName,
                        CapsShiftedKeyName          = "sp-" + hotKeyName,
                        AltAndCtrlKeyName           = "ac-" + hotKeyName,
                        DeadKey                     = false,
                        IsVisible                   = KeyButtonConverters.IsVisibleKeyButton(keyCode, state),
                        KeyButtonType               = KeyButtonConverters.GetKeyButtonType(keyCode, state),
                        IsPressed                   = false
                    };

            result.KeyName = GetKeyName(result, state);

            return result;
        }

        /// <summary>
        /// Decisions use the native physical key state, not the view model flags. Example: Left
        /// Shift is held and Right Shift is clicked, so the partner is down; only Left Shift is
        /// released, and Right Shift is not pressed by that click. Otherwise the click toggles this
        /// key: down if it is not held, up if it is.
        /// </summary>
        private void OnAltShiftOrCtrlKeyButtonDown(KeyButtonViewModel key)
        {
            // Клавиатурные модификаторы могут быть как левыми, так и правыми. Если один из
            // симметричных модификаторов уже нажат (например, левый shift), и мы получили
            // сигнал о нажатии второго из них, необходимо отжать первый.

            var duplicateKey = FindDuplicateKeyButton(key.KeyCode);

            // If the partner key view model was never created, FindDuplicateKeyButton returns none
            // and this acts as a plain toggle.
            if (duplicateKey.HasValue && IsKeyButtonPressed(duplicateKey.Value.KeyCode))
            {
                VirtualKeyboardTracer.TraceProtectedInfoAsync("Duplicate button already pressed. Unpress it. Key: {0}, Duplicate key: {1}",
                    key.KeyCode, duplicateKey.Value.KeyCode);
                if (OnKeyUp(duplicateKey.Value.KeyCode, duplicateKey.Value.DeadKey))
                {
                    duplicateKey.Value.IsPressed = false;
                }
            }
            else if (!IsKeyButtonPressed(key.KeyCode))
            {
                if (OnKeyDown(key.KeyCode, key.DeadKey))
                {
                    key.IsPressed = true;
                }
            }
            else
            {
                if (OnKeyUp(key.KeyCode, key.DeadKey))
                {
                    key.IsPressed = false;
                }
            }
        }

        /// <summary>
        /// Selects keys by their view model IsPressed flag. Changing that flag does not modify the
        /// dictionary, so the lazy enumeration stays valid. A key whose up fails stays shown
        /// pressed.
        /// </summary>
        private void UnpressKeysAltShiftCtrl()
        {
            foreach (var key in _keysAltShiftCtrl.Where(key => key.Value.IsPressed).Select(key => key.Value))
            {
                if (OnKeyUp(key.KeyCode, key.DeadKey))
                {
                    key.IsPressed = false;
                }
            }
        }

        /// <summary>
        /// Each failure traces, shows the error dialog again and returns false. Callers then leave
        /// IsPressed unchanged.
        /// </summary>
        private bool OnKeyDown(KeyCode keyCode, bool deadKey)
        {
            VirtualKeyboardTracer.TraceProtectedInfoAsync("OnKeyDown: {0}, dead={1}", keyCode, deadKey);

            if (_virtualKeyboardService.OnKeyButtonDown(keyCode, State.Modificators, State.Layout, deadKey))
                return true;

            VirtualKeyboardTracer.TraceInformationAsync("Failed to process key button down event.");
            _viewNavigator.ShowVirtualKeyboardErrorDialog();
            return false;
        }

        private bool OnKeyUp(KeyCode keyCode, bool deadKey)
        {
            VirtualKeyboardTracer.TraceProtectedInfoAsync("OnKeyUp: {0}, dead={1}", keyCode, deadKey);

            if (_virtualKeyboardService.OnKeyButtonUp(keyCode, State.Modificators, State.Layout, deadKey))
                return true;

            VirtualKeyboardTracer.TraceInformationAsync("Failed to process key button up event.");
            _viewNavigator.ShowVirtualKeyboardErrorDialog();
            return false;
        }
        #endregion

        /// <summary>
        /// A failure is only traced. The method returns whatever the service left in the out value,
        /// and Refresh compares that against State.Layout.
        /// </summary>
        private IntPtr GetKeyboardLayout()
        {
            if (!_virtualKeyboardService.GetKeyboardLayout(out var result))
                VirtualKeyboardTracer.TraceErrorAsync("Failed to get keyboard layout from service.");
            return result;
        }

        private Modificators GetKeyboardModificators()
        {
            if (!_virtualKeyboardService.GetKeyboardModificators(out var result))
                VirtualKeyboardTracer.TraceErrorAsync("Failed to get modificators from service.");
            return result;
        }

        /// <summary>
        /// Checks run in priority order: a layout change rebuilds every key name through the
        /// service, a modifier change only reselects the names already cached, and a NumLock change
        /// reselects only keys that depend on NumLock. Example: the same layout, State holds Shift,
        /// and the poll returns no modifiers; the second branch runs, every key shows its normal
        /// name, and both Shift keys show unpressed.
        /// </summary>
        private void Refresh()
        {
            if (!IsCompletelyInitialized)
                return;

            // Raised on every tick, because this class has no change event for the filter state.
            RaisePropertyChanged(nameof(IsMouseFilterEnabled));

            var layout = GetKeyboardLayout();
            var modificators = GetKeyboardModificators();
            var numPressed = IsKeyButtonPressed(KeyCode.NumLock);

            // On a layout change, modifiers and NumLock are stored too, so the other branches see
            // no stale difference on the next tick.
            if (layout != State.Layout)
            {
                VirtualKeyboardTracer.TraceProtectedInfoAsync("layout changed: layout = {0}, mod = {1}, num = {2}.", layout, modificators, numPressed);
                State.Layout = layout;
                State.Modificators = modificators;
                State.NumLock = numPressed;

                foreach (var key in _keys)
                    OnLayoutChanged(key.Value, State);
            }
            else
            {
                // Пока нажаты Alt и Ctrl, обновляем состояние кнопок при каждой проверке.
                bool altAndCtrlPressed = State.Modificators.HasFlag(Modificators.Alt) && State.Modificators.HasFlag(Modificators.Ctrl);
                // altAndCtrlPressed is taken from the stored state. This branch therefore runs on
                // every tick while Alt and Ctrl stay set, even when nothing changed.
                if (modificators != State.Modificators || altAndCtrlPressed)
                {
                    VirtualKeyboardTracer.TraceProtectedInfoAsync("modificators changed: layout = {0}, mod = {1}, num = {2}", layout, modificators, numPressed);
                    State.Modificators = modificators;
                    State.NumLock = numPressed;

                    foreach (var key in _keys)
                        OnModificatorsChanged(key.Value, State);
                }
                else if (numPressed != State.NumLock)
                {
                    VirtualKeyboardTracer.TraceProtectedInfoAsync("numlock changed: layout = {0}, mod = {1}, num = {2}.", layout, modificators, numPressed);
                    State.NumLock = numPressed;

                    // Only keys that depend on NumLock are relabeled; other names do not depend on
                    // it.
                    foreach (var key in _keys.Where(key => IsDependOnNumLock(key.Key)))
                        OnModificatorsChanged(key.Value, State);
                }
            }
        }

        /// <summary>
        /// Asks the service for the normal name, which also gives the dead-key flag, and for the
        /// shifted name. The Caps, Caps+Shift and Alt+Ctrl names are fetched only for low-level
        /// codes; higher codes keep whatever those names held before. It then picks the displayed
        /// name.
        /// </summary>
        private void OnLayoutChanged(KeyButtonViewModel key, VirtualKeyboardState state)
        {
            var keyCode = key.KeyCode;

            key.NormalKeyName = GetNormalKeyName(keyCode, state, out var deadKey);
            key.ShiftedOrNumLockedKeyName = GetModifiedKeyName(keyCode, Modificators.Shift, state);
            key.DeadKey = deadKey;

            // Имена для комбинаций caps + shift и alt + ctrl получаем только для низкоуровневых кодов кнопок.
            if (IsLowLevelKey(keyCode))
            {
                key.CapsedKeyName = GetModifiedKeyName(keyCode, Modificators.Caps, state);
                key.CapsShiftedKeyName = GetModifiedKeyName(keyCode, Modificators.Caps | Modificators.Shift, state);
                key.AltAndCtrlKeyName = GetModifiedKeyName(keyCode, Modificators.Alt | Modificators.Ctrl, state);
            }

            OnModificatorsChanged(key, state);
        }

        /// <summary>
        /// Makes no service calls, only the native toggle reads for lock keys, so it is cheap
        /// enough to run for every key on each tick.
        /// </summary>
        private void OnModificatorsChanged(KeyButtonViewModel key, VirtualKeyboardState state)
        {
            key.KeyName = GetKeyName(key, state);
            key.KeyButtonType = KeyButtonConverters.GetKeyButtonType(key.KeyCode, state);
            key.IsVisible = KeyButtonConverters.IsVisibleKeyButton(key.KeyCode, state);
            key.IsPressed = IsKeyButtonPressed(key, state);
        }

        private static string GetKeyName(KeyButtonViewModel key, VirtualKeyboardState state)
        {
            var result = SelectKeyName(key, state);
            return KeyButtonConverters.GetCorrectedKeyName(key.KeyCode, result, state);
        }

        /// <summary>
        /// Picks a cached name in a fixed priority order. Example: Shift alone fails the combined
        /// Caps|Shift test, because HasFlag needs both bits, and also fails Caps, so the shifted
        /// name is shown. With Alt and Ctrl on a layout other than German or French and no Alt+Ctrl
        /// name, the checks fall through to the Caps and Shift tests.
        /// </summary>
        private static string SelectKeyName(KeyButtonViewModel key, VirtualKeyboardState state)
        {
            var modificators = state.Modificators;
            var numLock = state.NumLock;

            // Для кнопок, которые зависят от состояния NumLock, учитывается только NumLock.
            if (IsDependOnNumLock(key.KeyCode))
                return numLock ? key.ShiftedOrNumLockedKeyName : key.NormalKeyName;

            // Для немецкой и французской раскладок alt+ctrl имеют более высокий
            // приоритет, нежели прочие модификаторы. В остальных раскладках
            // они учитываются, только если для комбинации есть символ.
            if (modificators.HasFlag(Modificators.Alt) && modificators.HasFlag(Modificators.Ctrl))
            {
                // For these two layouts the Alt+Ctrl name is returned even when it is null or
                // empty.
                if (state.KeyboardType == KeyboardType.German || state.KeyboardType == KeyboardType.French)
                    return key.AltAndCtrlKeyName;
                if (!string.IsNullOrEmpty(key.AltAndCtrlKeyName))
                    return key.AltAndCtrlKeyName;
            }

            // Комбинация caps+shift может давать символ, отличный от символов
            // при нажатии только на caps или только на shift.
            if (modificators.HasFlag(Modificators.Caps | Modificators.Shift))
                return key.CapsShiftedKeyName;
            if (modificators.HasFlag(Modificators.Caps))
                return key.CapsedKeyName;
            if (modificators.HasFlag(Modificators.Shift))
                return key.ShiftedOrNumLockedKeyName;

            return key.NormalKeyName;
        }

        /// <summary>
        /// The service's return value is ignored; the name and the dead-key flag are whatever the
        /// service left in its out values.
        /// </summary>
        private string GetNormalKeyName(KeyCode keyCode, VirtualKeyboardState state, out bool deadKey)
        {
            // Если не удалось получить текст, значит кнопка не может иметь
            // никакого значения в данной раскладке.
            _virtualKeyboardService.GetKeyName(keyCode, Modificators.None, state.Layout, out var result, out deadKey);

            return result;
        }

        private string GetModifiedKeyName(KeyCode keyCode, Modificators modificators, VirtualKeyboardState state)
        {
            // Получаем имя кнопки для переданной комбинации модификаторов, но не храним
            // значение признака dead key.
            _virtualKeyboardService.GetKeyName(keyCode, modificators, state.Layout, out var result, out _);

            return result;
        }

        /// <summary>
        /// Lock keys show pressed only when the native toggle and State agree. Modifiers come only
        /// from the State flags, which do not tell left from right, so both Shift keys show pressed
        /// when either is down. All other keys keep their own flag.
        /// </summary>
        private bool IsKeyButtonPressed(KeyButtonViewModel key, VirtualKeyboardState state)
        {
            switch (key.KeyCode)
            {
                case KeyCode.NumLock:
                    return IsKeyButtonPressed(KeyCode.NumLock) && state.NumLock;
                case KeyCode.Capslock:
                    return IsKeyButtonPressed(KeyCode.Capslock) && state.Modificators.HasFlag(Modificators.Caps);
                case KeyCode.LeftShift:
                    return state.Modificators.HasFlag(Modificators.Shift);
                case KeyCode.RightShift:
                    return state.Modificators.HasFlag(Modificators.Shift);
                case KeyCode.LeftControl:
                    return state.Modificators.HasFlag(Modificators.Ctrl);
                case KeyCode.RightControl:
                    return state.Modificators.HasFlag(Modificators.Ctrl);
                case KeyCode.Alt:
                    return state.Modificators.HasFlag(Modificators.Alt);
                case KeyCode.RightAlt:
                    return state.Modificators.HasFlag(Modificators.Alt);
                default:
                    return key.IsPressed;
            }
        }

        /// <summary>
        /// Reads the live native keyboard: toggle state for the lock keys, held state for the
        /// modifiers. Any other code throws. Every caller in this class passes only these eight
        /// codes.
        /// </summary>
        private bool IsKeyButtonPressed(KeyCode keyCode)
        {
            switch (keyCode)
            {
                case KeyCode.NumLock:
                    return _nativeKeyboard.IsKeyToggled(System.Windows.Input.Key.NumLock);
                case KeyCode.Capslock:
                    return _nativeKeyboard.IsKeyToggled(System.Windows.Input.Key.Capital);
                case KeyCode.LeftShift:
                    return _nativeKeyboard.IsKeyDown(System.Windows.Input.Key.LeftShift);
                case KeyCode.RightShift:
                    return _nativeKeyboard.IsKeyDown(System.Windows.Input.Key.RightShift);
                case KeyCode.Alt:
                    return _nativeKeyboard.IsKeyDown(System.Windows.Input.Key.LeftAlt);
                case KeyCode.RightAlt:
                    return _nativeKeyboard.IsKeyDown(System.Windows.Input.Key.RightAlt);
                case KeyCode.LeftControl:
                    return _nativeKeyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl);
                case KeyCode.RightControl:
                    return _nativeKeyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl);
                default:
                    throw new UnexpectedValueException(keyCode, null, "keyCode");
            }
        }

        /// <summary>
        /// Exactly the six left and right Shift, Alt and Control codes; these get sticky handling
        /// and go into _keysAltShiftCtrl.
        /// </summary>
        private static bool IsAltShiftOrCtrl(KeyCode keyCode)
        {
            switch (keyCode)
            {
                case KeyCode.LeftShift:
                case KeyCode.RightShift:
                case KeyCode.Alt:
                case KeyCode.RightAlt:
                case KeyCode.LeftControl:
                case KeyCode.RightControl:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Apart from the two listed codes, this relies on KeyCode numeric order: it is true for
        /// values strictly above ScrollLock and up to NumeralDot inclusive.
        /// </summary>
        private static bool IsDependOnNumLock(KeyCode keyCode)
        {
            switch (keyCode)
            {
                case KeyCode.NumLock:
                case KeyCode.NumeralDivide:
                    return true;
                default:
                    return keyCode > KeyCode.ScrollLock && keyCode <= KeyCode.NumeralDot;
            }
        }

        /// <summary>
        /// True for codes from 0 to 255. Higher codes get only normal and shifted names from
        /// OnLayoutChanged.
        /// </summary>
        private static bool IsLowLevelKey(KeyCode keyCode)
        {
            return (uint)keyCode <= 0xFF;
        }

        /// <summary>
        /// Pairs each modifier with its other-side partner, with Alt pairing with RightAlt; every
        /// other code has no partner.
        /// </summary>
        private KeyCode? GetDuplicateKey(KeyCode keyCode)
        {
            switch (keyCode)
            {
                case KeyCode.LeftShift:
                    return KeyCode.RightShift;
                case KeyCode.RightShift:
                    return KeyCode.LeftShift;
                case KeyCode.Alt:
                    return KeyCode.RightAlt;
                case KeyCode.RightAlt:
                    return KeyCode.Alt;
                case KeyCode.LeftControl:
                    return KeyCode.RightControl;
                case KeyCode.RightControl:
                    return KeyCode.LeftControl;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns none for a code with no partner, or for a partner that has no cached key view
        /// model yet; the second case is traced.
        /// </summary>
        private Option<KeyButtonViewModel> FindDuplicateKeyButton(KeyCode originalKeyCode)
        {
            var dupKeyCode = GetDuplicateKey(originalKeyCode);
            if (!dupKeyCode.HasValue)
                return Option.None<KeyButtonViewModel>();

            if (!_keys.TryGetValue(dupKeyCode.Value, out var result))
            {
                VirtualKeyboardTracer.TraceProtectedInfoAsync("Unable to find key button. Key code: {0} = {1:X}.", dupKeyCode.Value, (uint) dupKeyCode.Value);
                return Option.None<KeyButtonViewModel>();
            }

            return Option.Some(result);
        }

        /// <summary>
        /// Edges map one to one. Rectangle.Right and Bottom are X+Width and Y+Height. Example: X
        /// 10, Y 20, width 300, height 100 gives Left 10, Top 20, Right 310, Bottom 120.
        /// </summary>
        private ScreenshotProtectionRect ConvertToNativeRect(Rectangle windowRect)
        {
            return new ScreenshotProtectionRect
                       {
                           Left   = windowRect.Left,
                           Right  = windowRect.Right,
                           Bottom = windowRect.Bottom,
                           Top    = windowRect.Top
                       };
        }

        /// <summary>
        /// Catches any exception and passes it to the view model exception policy without
        /// rethrowing here, so Uninitialize continues with its next step.
        /// </summary>
        private static void SafeExecute(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exc)
            {
                ExceptionPolicy.ProcessExceptionInViewModel(exc);
            }
        }

        /// <summary>
        /// Cache of every key created by GetOrCreateKeyViewModel; Refresh iterates it and the key
        /// handlers look keys up in it.
        /// </summary>
        private readonly Dictionary<KeyCode, KeyButtonViewModel> _keys = new Dictionary<KeyCode, KeyButtonViewModel>();
        /// <summary>
        /// Holds the same instances as _keys for the modifier codes only; UnpressKeysAltShiftCtrl
        /// releases keys from this map.
        /// </summary>
        private readonly Dictionary<KeyCode, KeyButtonViewModel> _keysAltShiftCtrl = new Dictionary<KeyCode, KeyButtonViewModel>();

        /// <summary>
        /// Set only by a successful Initialize and cleared by Uninitialize.
        /// </summary>
        private bool _isInited;
        /// <summary>
        /// Set by EnableProtection and cleared by Uninitialize.
        /// </summary>
        private bool _isProtectionEnabled;

        private readonly IVirtualKeyboardService _virtualKeyboardService;
        private readonly VirtualKeyboardStateProvider _virtualKeyboardStateProvider;
        private readonly ISelfDefenceControlFacade _selfDefenceControlFacade;
        private readonly INativeKeyboard _nativeKeyboard;
        private readonly ViewNavigator _viewNavigator;

        /// <summary>
        /// Created in the constructor, started by Initialize and stopped first in Uninitialize.
        /// </summary>
        private readonly ITimer _refreshTimer;
        private readonly VirtualKeyboardMouseFilter _mouseFilter;
    }
}
