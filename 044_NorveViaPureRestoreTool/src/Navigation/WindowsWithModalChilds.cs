/*
 * Tracks, for each parent window, the modal child it opened, at most one child per parent, so
 * focus can be handed to that child. Add and Remove keep the map current. The parameterless
 * BringToFrontModalChild walks the map and stops at the first parent whose child was brought to
 * front.
 */
namespace NorveVia.Pure.RestoreTool.Navigation
{
    using System.Collections.Generic;
    using System.Windows;

    using NorveVia.UI.Core;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Guards;

    public class WindowsWithModalChilds
    {
        private readonly Dictionary<Window, Window> _parentAndChildWindowPairs = new Dictionary<Window, Window>();

        public void Add(Window parent, Window modalChild)
        {
            Guard.ArgumentIsNotNull(parent, nameof(parent));
            Guard.ArgumentIsNotNull(modalChild, nameof(modalChild));

            // Indexer assignment replaces any earlier child recorded for the same parent instead
            // of throwing.
            _parentAndChildWindowPairs[parent] = modalChild;
        }

        public void Remove(Window parent)
        {
            Guard.ArgumentIsNotNull(parent, nameof(parent));

            // Removing a parent that was never added does nothing.
            _parentAndChildWindowPairs.Remove(parent);
        }

        /// <summary>
        /// Встряхнуть модальные окна.
        /// </summary>
        /// <returns>Возвращает флаг - был ли передан фокус </returns>
        public bool BringToFrontModalChild()
        {
            bool result = false;

            // Pairs are tried in dictionary enumeration order. False is returned when the map is
            // empty or no registered child is visible.
            foreach (KeyValuePair<Window, Window> pair in _parentAndChildWindowPairs)
            {
                result = BringToFrontModalChild(pair.Key);

                if (result)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Встряхнуть модальное окно.
        /// </summary>
        /// <returns>Возвращает флаг - был ли передан фокус </returns>
        public bool BringToFrontModalChild(Window parent)
        {
            Guard.ArgumentIsNotNull(parent, nameof(parent));

            bool broughtToFront = false;

            // Returns true only when the parent has a registered visible child that was brought to front.
            return Option.MakeOptionFunc<Window, Window>(_parentAndChildWindowPairs.TryGetValue).Invoke(parent)
                         .Do(child =>
                         {
                             // An invisible child is logged and skipped, so the option still has a
                             // value but broughtToFront stays false.
                             if (child.IsVisible == false)
                             {
                                 ViewLauncherTrace.Tracer.TraceWarning($"Parent {parent.GetType().FullName} has unregistered invisible child {child.GetType().FullName}");
                                 return;
                             }

                             UI.Framework.NativeMethods.Api.User32.User32Dll.SetForegroundWindow(child.GetWindowHandle());
                             // The flag is set once SetForegroundWindow has been called, whatever
                             // that call returns.
                             broughtToFront = true;
                             ViewLauncherTrace.Tracer.TraceInformation($"Modal child {child.GetType().FullName} of parent {parent.GetType().FullName} was brought to front");
                         })
                         .HasValue && broughtToFront;
        }
    }
}
