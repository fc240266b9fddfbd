/*
 * Registers system-wide hot keys against the application's main window and sends the resulting hot
 * key window messages to handlers looked up by id. The constructor builds a window hook for the
 * hot key message, stores the handler and defers setup to the UI thread. That setup reads the
 * window handle, lets RefreshHook attach or remove the hook, and registers each active handler.
 * Later IsActive changes are sent back to the UI thread, which refreshes the hook and registers or
 * unregisters that single key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using NorveVia.Kis.UI.Services.VirtualKeyboard;
using NorveVia.UI.Common.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.User32;
using NorveVia.UI.Framework.NativeMethods.Common;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Windows;

namespace NorveVia.Kis.UI.Services.HotKey
{
    public sealed class HotKeyService
    {
        /// <summary>
        /// Keyed by hot key id, which is also the numeric id passed to the system. Dictionary.Add
        /// throws if two handlers share an id.
        /// </summary>
        private readonly Dictionary<HotKeyId, HotKeyHandler> _handlers = new Dictionary<HotKeyId, HotKeyHandler>();

        private readonly HwndSourceHook _hook;
        /// <summary>
        /// Stays zero until Initialize runs on the UI thread. Registrations use it as the owning
        /// window.
        /// </summary>
        private IntPtr _mainWindowHandle;

        private static readonly ComponentTracer Tracer = TraceComponents.HotKey.Get();
        private const string HotkeyHookId = "HotKeyHook";


        public HotKeyService(VirtualKeyboardHotKeyHandler vkHandler)
        {
            Guard.ArgumentIsNotNull(vkHandler, nameof(vkHandler));

            _hook = new WindowHookBuilder(HotkeyHookId)
                .AddHandler(WindowMessage.HOT_KEY, WndProcOnHotKey)
                .Build();

            AddHandler(vkHandler);
            // Setup runs later on the UI thread because it needs the main window and its handle.
            Executers.InUiAsync(Initialize);
        }


        private void AddHandler(VirtualKeyboardHotKeyHandler vkHandler)
        {
            _handlers.Add(vkHandler.HotKeyId, vkHandler);
        }

        private void Initialize()
        {
            _mainWindowHandle = new WindowInteropHelper(Application.Current.MainWindow).Handle;
            WindowHookStorage.AddHook(Application.Current.MainWindow, _hook, HotkeyHookId);

            // Keeps the hook attached only if some handler is already active; otherwise it removes
            // the hook just added.
            RefreshHook();

            foreach (var hotKeyHandler in _handlers.Values)
            {
                // The subscription comes before the IsActive check, so every later change of each
                // handler reaches HandlerIsActiveChanged.
                hotKeyHandler.IsActiveChanged += HandlerIsActiveChanged;
                if (hotKeyHandler.IsActive)
                {
                    Register(hotKeyHandler);
                }
            }
        }

        private void Register(HotKeyHandler handler)
        {
            var result = User32Dll.RegisterHotKey(_mainWindowHandle, (int)handler.HotKeyId, handler.Modifiers, handler.VirtualKey);
            // On failure the Win32 error from the call is logged; the handler's IsActive stays as
            // it was either way.
            Tracer.TraceInformation($"Register hotKey [{handler}], result: " +
                                    $"{(result ? "success" : $"fail - error code: {Marshal.GetLastWin32Error()}")}");
        }

        private void Unregister(HotKeyHandler handler)
        {
            var result = User32Dll.UnregisterHotKey(_mainWindowHandle, (int)handler.HotKeyId);
            Tracer.TraceInformation($"Unregister hotKey [{handler}], result: {(result ? "success" : "fail")}");
        }

        private List<HotKeyHandler> GetActiveHandlers()
        {
            return _handlers.Values.Where(h => h.IsActive).ToList();
        }

        /// <summary>
        /// Привязывает хук только на период, когда есть хоткеи. Иначе хук будет активен на протяжении всего жизни окна, 
        /// даже когда хоткеи не нужны.
        /// </summary>
        private void RefreshHook()
        {
            var activeHandlers = GetActiveHandlers();
            if (activeHandlers.Any())
            {
                Tracer.TraceInformation($"{activeHandlers.Count} active handlers, attach hook");
                WindowHookStorage.AddHook(Application.Current.MainWindow, _hook, HotkeyHookId);
                return;
            }

            Tracer.TraceInformation("No active handlers, detach hook");
            WindowHookStorage.RemoveHook(Application.Current.MainWindow, HotkeyHookId);
        }

        private IntPtr WndProcOnHotKey(IntPtr hwnd, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // For the hot key message, wParam carries the id that was given at registration.
            var hotkeyId = wParam.ToInt32();

            HotKeyHandler handler;
            if (_handlers.TryGetValue((HotKeyId)hotkeyId, out handler))
            {
                Tracer.TraceInformation($"Handle hotKey [{handler}]");
                handled = true;
                // Execute runs as a separate task so the window procedure returns at once.
                Task.Factory.StartNew(() => handler.Execute());
            }
            else
            {
                Tracer.TraceWarning($"No handlers for hotKey with id {hotkeyId}");
            }

            return IntPtr.Zero;
        }

        private void HandlerIsActiveChanged(object sender, EventArgs eventArgs)
        {
            // IsActive may change on any thread, so the hook and registration calls are moved to
            // the UI thread.
            Executers.InUiAsync(() =>
            {
                var handler = (HotKeyHandler)sender;
                RefreshHook();
                if (handler.IsActive)
                {
                    Register(handler);
                }
                else
                {
                    Unregister(handler);
                }
            });
        }
    }
}
