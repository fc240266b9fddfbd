/*
 * Backs the balloon shown when a website is added to an exclusion list. It keeps a shortened form
 * of the site address and a command that opens the incompatible-website list.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Balloons.ViewModel
{
    using IBalloonNotification = NorveVia.UI.Platform.Balloons.BalloonNotification;
    using IIncompatibleWebsiteExcludedBalloon = NorveVia.Platform.NativeInterop.Eka.Bl.IncompatibleWebsiteExcludedBalloonData;

    public sealed class WebsiteAddedToMitmExclusionListBalloonViewModel : BalloonNotificationViewModel<IIncompatibleWebsiteExcludedBalloon>
    {
        public WebsiteAddedToMitmExclusionListBalloonViewModel(IBalloonNotification balloonNotification, ViewNavigator viewNavigator) : base(balloonNotification)
        {
            Guard.ArgumentIsNotNull(viewNavigator);

            ShowIncompatibleListCommand = new DelegateCommand(viewNavigator.ShowMitmWebsiteIncompatibleList);
            // Shortened once here with a length argument of 30, so later changes to Data.Url do
            // not update Url.
            Url = Data.Url.GetTruncatedString(30);
        }

        public ICommand ShowIncompatibleListCommand { get; private set; }

        public string Url { get; }
    }
}
