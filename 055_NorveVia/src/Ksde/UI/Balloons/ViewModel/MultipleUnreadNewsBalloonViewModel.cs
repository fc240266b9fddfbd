/*
 * Balloon view model for several unread news items that exposes their count and a command opening
 * the news list.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class MultipleUnreadNewsBalloonViewModel : BalloonNotificationViewModel<UnreadNewsBalloon>
    {
        public MultipleUnreadNewsBalloonViewModel(BalloonNotification balloonNotification, ViewLauncher viewLauncher)
            : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewLauncher);
            // The count is taken once at construction, so later changes to Data.News are not
            // reflected.
            NewsCount = (uint)Data.News.Count;

            // Bound to the given launcher instance, which was guarded above.
            ShowNewsListCommand = new DelegateCommand(viewLauncher.ShowNewsList);
        }

        public uint NewsCount { get; }

        public ICommand ShowNewsListCommand { get; }
    }
}
