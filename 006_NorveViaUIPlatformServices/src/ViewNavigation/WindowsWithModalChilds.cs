/*
 * Maps each parent window to one modal child and can bring that child to the foreground through
 * the Win32 SetForegroundWindow call. WindowLauncher adds a pair while a dialog is shown for a
 * parent, removes it afterwards, and asks for the child to be brought to front when the parent is
 * shown.
 */
namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using JetBrains.Annotations;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Eka.Extensions.Optional;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.NativeMethods.Api.User32;
    using NorveVia.UI.Framework.Threading;
    using NorveVia.UI.Framework.Threading.Executing;

    public class WindowsWithModalChilds
    {
        private readonly Dictionary<Window, Window> _parentAndChildWindowPairs = new Dictionary<Window, Window>();

        public void Add(Window parent, Window modalChild)
        {
            Guard.ArgumentIsNotNull(parent);
            Guard.ArgumentIsNotNull(modalChild);

            // A second Add for the same parent replaces the earlier child, so each parent has at
            // most one child.
            _parentAndChildWindowPairs[parent] = modalChild;
        }

        public void Remove(Window parent)
        {
            Guard.ArgumentIsNotNull(parent);

            _parentAndChildWindowPairs.Remove(parent);
        }

        /// <summary>
        /// Tries the pairs in dictionary order and stops at the first child brought to front. It
        /// returns false when the map is empty or no child is visible.
        /// </summary>
        public bool BringToFrontModalChild()
        {
            var isBroughtToFront = false;
            foreach (var parentAndChildWindowPair in _parentAndChildWindowPairs)
            {
                isBroughtToFront = BringToFrontModalChild(parentAndChildWindowPair.Key);
                if (isBroughtToFront)
                    break;
            }

            return isBroughtToFront;
        }

        /// <summary>
        /// Returns true only when the parent has a registered visible child that was brought to
        /// front.
        /// </summary>
        public bool BringToFrontModalChild(Window parent)
        {
            Guard.ArgumentIsNotNull(parent);

            var isBroughtToFront = false;
            // The dictionary lookup becomes an Option. isBroughtToFront is set inside the Do
            // callback, so the result depends on Do having run the callback before HasValue is
            // read.
            return MakeOptionFunc<Window, Window>(_parentAndChildWindowPairs.TryGetValue)(parent)
                .Do(child =>
                {
                    // An invisible child is left in the map; the only effect is a traced warning.
                    if (!child.IsVisible)
                    {
                        ViewLauncherTrace.Tracer.TraceWarning(
                            $"Parent {parent.GetType().FullName} has unregistered invisible child {child.GetType().FullName}");
                        return;
                    }

                    User32Dll.SetForegroundWindow(child.GetWindowHandle());
                    isBroughtToFront = true;
                    ViewLauncherTrace.Tracer.TraceInformation(
                        $"Modal child {child.GetType().FullName} of parent {parent.GetType().FullName} was brought to front");
                })
                .HasValue && isBroughtToFront;
        }

        /// <summary>
        /// This delegate has the same shape as Dictionary.TryGetValue, so that method group
        /// converts to it directly.
        /// </summary>
        private delegate bool TryGetFunc<in T1, TResult>(T1 arg1, out TResult value);

        /// <summary>
        /// Turns a try-get method into a function that returns Some with the out value on success
        /// and None otherwise; for example, a parent with no entry gives None.
        /// </summary>
        private static Func<T1, Option<TResult>> MakeOptionFunc<T1, TResult>([NotNull, InstantHandle] TryGetFunc<T1, TResult> tryGetFunc)
            where TResult : class
        {
            return arg1 => tryGetFunc(arg1, out var res)
                ? Option.Some(res)
                : Option.None<TResult>();
        }
    }
}
