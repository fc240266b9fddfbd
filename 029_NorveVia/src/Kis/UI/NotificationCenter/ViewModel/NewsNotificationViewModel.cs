/*
 * Turns a news notification into bindable state for the notification center. It holds the unread
 * count, a flag derived from that count, and a command that opens the news list through a view
 * navigator that is created only when needed.
 */
using System;
using System.Windows.Input;

using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.NotificationCenter;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class NewsNotificationViewModel : NotificationViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("NotificationCenter");

        public NewsNotificationViewModel(IpmNewsNotificationData notification, Lazy<ViewNavigator> viewNavigator)
        {
            Guard.ArgumentIsNotNull(notification, null, nameof(notification));
            Guard.ArgumentIsNotNull(viewNavigator, null, nameof(viewNavigator));

            Trace.TraceInformation($"news notification: unreadNewsCount = {notification.UnreadNewsCount}");

            UnreadNewsCount = notification.UnreadNewsCount;
            // Derived once from the count, so 3 unread gives true and 0 gives false; neither
            // property changes after construction.
            HasUnreadNews = UnreadNewsCount > 0;

            // The Lazy is resolved only when the command runs, so building this view model never
            // creates the navigator.
            ShowNews = new DelegateCommand(() => viewNavigator.Value.ShowNewsList(NorveVia.UI.Common.Services.Purchase.Scenarios.EmptyPurchaseScenario.Instance));
        }

        public uint UnreadNewsCount { get; private set; }

        public bool HasUnreadNews { get; private set; }

        public ICommand ShowNews { get; private set; }
    }
}
