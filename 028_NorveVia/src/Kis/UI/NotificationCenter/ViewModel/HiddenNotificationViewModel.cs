using System;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    /// <summary>
    /// Placeholder for the optional notifications kept hidden: it holds their count and reveals
    /// them through the given callback.
    /// </summary>
    public sealed class HiddenNotificationViewModel
    {
        public HiddenNotificationViewModel(int hiddenNotificationsCount, Action showHiddenNotifications)
        {
            Guard.ArgumentIsNotNull(showHiddenNotifications);

            HiddenNotificationsCount = hiddenNotificationsCount;
            ShowHiddenNotificationsCommand = new DelegateCommand(showHiddenNotifications);
        }

        public int HiddenNotificationsCount { get; }

        public ICommand ShowHiddenNotificationsCommand { get; }
    }
}
