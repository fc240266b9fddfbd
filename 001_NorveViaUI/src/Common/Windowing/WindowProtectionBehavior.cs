/*
 * Lets XAML block a window from closing through the attached CloseProtection property. The first
 * time the property changes on an element, a HookClass is created and added as a message hook on
 * the element's HwndSource, then stored in the private HookHandler attached property. Later
 * changes only flip that stored hook's IsProtected flag, so the hook is installed once per element
 * and toggled after that.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace NorveVia.UI.Common.Windowing
{
    public static class WindowProtectionBehavior
    {
        /// <summary>
        /// Defaults to false; every change goes through OnCloseProtectionChanged, which installs or
        /// updates the hook.
        /// </summary>
        public static readonly DependencyProperty CloseProtectionProperty = DependencyProperty.RegisterAttached("CloseProtection", typeof(bool), typeof(WindowProtectionBehavior), new PropertyMetadata(false, OnCloseProtectionChanged));
        
        public static void SetCloseProtection(UIElement window, bool value)
        {
            window.SetValue(CloseProtectionProperty, value);
        }

        public static bool GetCloseProtection(UIElement window)
        {
            return (bool) window.GetValue(CloseProtectionProperty);
        }


        private static void SetHookHandler(UIElement window, HookClass value)
        {
            window.SetValue(HookHandlerProperty, value);
        }
        
        private static HookClass GetHookHandler(UIElement window)
        {
            return (HookClass)window.GetValue(HookHandlerProperty);
        }

        /// <summary>
        /// Holds the installed hook per element; it stays null until a window handle was found, so
        /// a null here means no hook yet.
        /// </summary>
        private static readonly DependencyProperty HookHandlerProperty = DependencyProperty.RegisterAttached("HookHandler", typeof(HookClass), typeof(WindowProtectionBehavior), new PropertyMetadata(default(PropertyChangedCallback)));

        private static void OnCloseProtectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var shouldProtect = (bool)e.NewValue;
            FrameworkElement window = (FrameworkElement)d;
            
            HookClass handler = GetHookHandler(window);
            if (handler == null)
            {
                // The window handle does not exist until the element is loaded, so the hook is
                // installed on Loaded unless the element is already loaded; a Loaded handler added
                // by setting the property again finds the hook installed and does nothing.
                RoutedEventHandler install = (o, a) =>
                                {
                                    // Guards against a second Loaded handler, or an already loaded
                                    // element, installing a second hook.
                                    if (GetHookHandler(window) != null)
                                    {
                                        return;
                                    }
                                    // Reads the property at install time rather than using
                                    // shouldProtect, so the latest value set before Loaded is the
                                    // one that applies.
                                    handler = new HookClass(Window.GetWindow(window), GetCloseProtection(window));
                                    // If the element has no HwndSource, no handler is stored, and
                                    // the next property change tries again.
                                    if (PresentationSource.FromVisual(window) is HwndSource hWndSource)
                                    {
                                        hWndSource.AddHook(handler.WndProc);
                                        SetHookHandler(window, handler);
                                    }
                                };
                if (window.IsLoaded)
                {
                    install(window, null);
                }
                else
                {
                    window.Loaded += install;
                }
            }
            else
            {
                // With a hook in place, only the flag changes; the hook stays attached.
                handler.IsProtected = shouldProtect;
            }
        }

        private class HookClass
        {
            public HookClass(Window window, bool shouldProtect)
            {
                // Stores the handle of the element's containing window, which WndProc compares
                // against to act only on that window's own messages.
                Hwnd = new WindowInteropHelper(window).Handle;
                IsProtected = shouldProtect;
            }
            private IntPtr Hwnd { get; set; }
            public bool IsProtected { get; set; }

            public IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
            {
                //wm_close
                const int closeMessageNumber = 0x0010;

                if (msg == closeMessageNumber)
                {
                    if (IsProtected && hwnd == Hwnd)
                    {
                        // Marking the message handled stops WPF from processing it further, so the
                        // close request is swallowed while protection is on.
                        handled = true;
                    }
                }
                return IntPtr.Zero;
            }
        }
    }
}
