/*
 * Attached properties that let markup close a window, or intercept its closing, through bound
 * values. Setting CloseFlag to true on an element closes the window that hosts it. Elements given
 * an OnClosing command are tracked per window in a private attached set of weak references. The
 * window's Closing event is hooked while that set has entries, and on closing each live element's
 * command runs with the event's CancelEventArgs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Setup.UI.Core.Visuals.AttachedBehaviors {
    public static class WindowCloseBehavior {
        public static readonly DependencyProperty CloseFlagProperty = DependencyProperty.RegisterAttached(
            name: "CloseFlag", propertyType: typeof(bool), ownerType: typeof(WindowCloseBehavior), defaultMetadata: new UIPropertyMetadata(defaultValue: false, propertyChangedCallback: CloseFlagChanged));
        public static readonly DependencyProperty OnClosingProperty = DependencyProperty.RegisterAttached(
            name: "OnClosing", propertyType: typeof(ICommand), ownerType: typeof(WindowCloseBehavior), defaultMetadata: new UIPropertyMetadata(propertyChangedCallback: OnClosingChanged));
        private static readonly DependencyProperty OnClosingEventHandlers = DependencyProperty.RegisterAttached(
            name: "OnClosingEventHandlers", propertyType: typeof(HashSet<WeakReference<DependencyObject>>), ownerType: typeof(WindowCloseBehavior));

        /// <summary>
        /// The callback fires only when the value actually changes, so the flag has to go back to
        /// false before another true closes a window again; setting it to false does nothing.
        /// </summary>
        private static void CloseFlagChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            if ((bool) e.NewValue) {
                Tracer.TraceInformation("CloseFlag changed to true -> Close Window");
                CloseWindow(window: Window.GetWindow(dependencyObject: d));
            }
        }


        public static bool GetCloseFlag(DependencyObject d) {
            return (bool) d.GetValue(dp: CloseFlagProperty);
        }

        public static void SetCloseFlag(DependencyObject d, bool value) {
            d.SetValue(dp: CloseFlagProperty, value: value);
        }

        private static void OnClosingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // If the element is not yet inside a window, GetWindow returns null and the command is
            // not registered.
            var window = Window.GetWindow(dependencyObject: d);
            if (window == null)
                return;

            var closingHandlers = (HashSet<WeakReference<DependencyObject>>) window.GetValue(dp: OnClosingEventHandlers);
            if (closingHandlers == null) {
                closingHandlers = new HashSet<WeakReference<DependencyObject>>();
                window.SetValue(dp: OnClosingEventHandlers, value: closingHandlers);
            }

            // Emptiness is recorded before the update, so Closing is hooked once when the set
            // gains its first entry and unhooked when its last entry goes.
            var haveAny = closingHandlers.Any();
            // WeakReference compares by reference, so the old entry for this element is found
            // through its target rather than with Remove; re-setting the command therefore
            // replaces the entry instead of duplicating it.
            closingHandlers.RemoveWhere(match: (WeakReference<DependencyObject> w) =>
            {
                DependencyObject window2;
                return w.TryGetTarget(target: out window2) && window2 == d;
            });

            if (e.NewValue != null) {
                closingHandlers.Add(item: new WeakReference<DependencyObject>(target: d));
            }

            if (closingHandlers.Any()) {
                if (!haveAny)
                    window.Closing += OnWindowClosing;
            }
            else {
                if (haveAny)
                    window.Closing -= OnWindowClosing;
            }
        }

        private static void OnWindowClosing(object sender, CancelEventArgs cancelEventArgs) {
            var window = (Window) sender;
            if (window == null)
                return;

            var closingHandlers = (HashSet<WeakReference<DependencyObject>>) window.GetValue(dp: OnClosingEventHandlers);
            // Entries whose element has been collected are pruned first. If none remain, the
            // handler detaches itself, and a later OnClosing change hooks it again because the set
            // is then empty.
            closingHandlers.RemoveWhere(match: (WeakReference<DependencyObject> w) => !w.TryGetTarget(target: out _));
            if (!closingHandlers.Any()) {
                window.Closing -= OnWindowClosing;
            }
            else {
                foreach (var weakHandlerElement in closingHandlers) {
                    DependencyObject handlerOwner;
                    if (!weakHandlerElement.TryGetTarget(target: out handlerOwner))
                        continue;

                    // Every live element's command receives the same CancelEventArgs, so any one
                    // of them can set Cancel to keep the window open.
                    CustomCloseCommand(window: handlerOwner, args: cancelEventArgs);
                }
            }
        }

        private static void CustomCloseCommand(DependencyObject window, CancelEventArgs args) {
            if (window == null)
                return;

            var command = GetOnClosing(d: window);
            // CanExecute is asked with null, while Execute receives the CancelEventArgs.
            if (command != null && command.CanExecute(parameter: null)) {
                command.Execute(parameter: args);
            }
        }

        public static ICommand GetOnClosing(DependencyObject d) {
            return (ICommand) d.GetValue(dp: OnClosingProperty);
        }

        public static void SetOnClosing(DependencyObject d, ICommand value) {
            d.SetValue(dp: OnClosingProperty, value: value);
        }

        private static void CloseWindow(Window window) {
            if (window == null)
                return;
            window.Close();
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(component: CoreTraceComponents.Controls);
    }
}
