/*
 * Provides the notification center with a single page, the unfiltered notifications view model,
 * which is built on first use. Selection, named views, scrolling and enumeration are not offered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.NotificationCenter;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.Category;
using NorveVia.Kis.UI.NotificationCenter.ViewModel.ViewModelProvider;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.NotificationCenter.ViewModel.ViewModelProvider
{
    public sealed class KesNotificationCenterViewModelProvider : INotificationCenterViewModelProvider, IScrollableViewProvider
    {
        private readonly Lazy<NoFilterNotificationsViewModel> _lazyPageViewModel;

        public KesNotificationCenterViewModelProvider(Func<NoFilterNotificationsViewModel> notificationCenterPage)
        {
            Guard.ArgumentIsNotNull(notificationCenterPage, nameof(notificationCenterPage));
            // Lazy defers the factory call until DefaultPage is first read, then returns that same
            // instance on every later read.
            _lazyPageViewModel = new Lazy<NoFilterNotificationsViewModel>(notificationCenterPage);
        }
        
        public BaseViewModel DefaultPage => _lazyPageViewModel.Value;

        public bool IsSelectionAvailable { get; } = false;

        /// <summary>
        /// The name is ignored; any request returns the default page.
        /// </summary>
        public BaseViewModel GetView(string name)
        {
            return DefaultPage;
        }

        public IScrollableToGroup GetScrollableView()
        {
            return null;
        }

        /// <summary>
        /// Enumerates nothing, so the default page is reachable only through DefaultPage or
        /// GetView.
        /// </summary>
        public IEnumerator<BaseViewModel> GetEnumerator() => Enumerable.Empty<BaseViewModel>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
