/*
 * Exposes one unread news item from the notification data. Title and Announcement read
 * Data.NewsItem on each access. ShowNewsArticleCommand passes that same item to the view launcher,
 * which opens the full article.
 */
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
using NorveVia.Ksde.UI.Balloons;

namespace NorveVia.Ksde.UI.Balloons.ViewModel
{
    public sealed class NewsBalloonViewModel : BalloonNotificationViewModel<UnreadSingleNewsItemBalloon>
    {
        public NewsBalloonViewModel(BalloonNotification balloonNotification, ViewLauncher viewLauncher) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));

            // The lambda reads Data.NewsItem when the command runs, not when the command is built.
            ShowNewsArticleCommand = new DelegateCommand(() => viewLauncher.ShowNewsArticle(Data.NewsItem));
        }

        public System.Windows.Input.ICommand ShowNewsArticleCommand { get; }

        /// <summary>
        /// Заголовок новости.
        /// </summary>
        public string Title => Data.NewsItem.Title;

        /// <summary>
        /// Содержимое новости.
        /// </summary>
        public string Announcement => Data.NewsItem.Announcement;
    }
}
