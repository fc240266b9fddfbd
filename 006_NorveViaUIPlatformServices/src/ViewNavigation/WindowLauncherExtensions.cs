/*
 * Opens a window tied to the top view of a Prism region, so the window closes when that view is
 * removed from the region. The tie is a postShowAction passed to WindowLauncher.ShowWindow. It
 * subscribes to the region's Views collection and detaches itself when the window closes.
 */
namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    using System;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using Prism.Regions;
    using NorveVia.UI.Framework.Guards;

    public static class WindowLauncherExtensions
    {
        /// <summary>
        /// The return value says whether the tie was set up. With a null or empty region the window
        /// is still shown, but nothing closes it along with the view.
        /// </summary>
        public static bool ShowWindowWithTrackTopView<TWindow, TViewModel>(this WindowLauncher windowLauncher, IRegion region, Func<TViewModel> viewModelFactory)
            where TWindow : Window
        {
            Guard.ArgumentIsNotNull(windowLauncher);
            Guard.ArgumentIsNotNull(viewModelFactory);

            var postShowAction = GetPostShowAction(region);
            windowLauncher.ShowWindow<TWindow, TViewModel>(viewModelFactory, postShowAction: postShowAction);
            return postShowAction != null;
        }

        /// <summary> Метод закрывает созданное окно при закрытии вью, для которой открывается окно </summary>
        /// <returns>false если не удалось добавить пост-обработку (например вью или регион == null)</returns>
        public static bool ShowWindowWithTrackTopView<TWindow>(this WindowLauncher windowLauncher, IRegion region)
            where TWindow : Window
        {
            Guard.ArgumentIsNotNull(windowLauncher);

            var postShowAction = GetPostShowAction(region);
            windowLauncher.ShowWindow<TWindow>(postShowAction: postShowAction);
            return postShowAction != null;
        }

        private static Action<Window> GetPostShowAction(IRegion region)
        {
            // The last view in the region's Views counts as the top one. It is captured now, not
            // when the queued ShowWindow later shows the window.
            var topView = region?.Views.LastOrDefault();
            if (topView == null)
                return null;
            return window =>
            {
                // ReSharper disable once AccessToModifiedClosure
                NotifyCollectionChangedEventHandler collectionChangeHandler = null;
                EventHandler windowCloseHandler = null;
                collectionChangeHandler = (sender, e) =>
                {
                    // Only a Remove whose old items include the captured view closes the window; a
                    // Reset or other change is ignored.
                    if (e.Action != NotifyCollectionChangedAction.Remove ||
                        !e.OldItems.Contains(topView))
                        return;
                    window.Close();
                };
                // On close, both handlers are detached, so the region no longer holds the closed
                // window through the closure and a later removal does not call Close again.
                windowCloseHandler = (s, e) =>
                {
                    region.Views.CollectionChanged -= collectionChangeHandler;
                    window.Closed -= windowCloseHandler;
                };
                region.Views.CollectionChanged += collectionChangeHandler;
                window.Closed += windowCloseHandler;
            };
        }
    }
}
