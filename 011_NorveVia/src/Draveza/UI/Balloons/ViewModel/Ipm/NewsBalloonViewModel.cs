/*
 * View model for a balloon about a single news item: it shows that item's title and announcement
 * and has a command that opens the item. A purchase scenario tagged "NewsBalloon" goes with that
 * navigation.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.Ipm;

public class NewsBalloonViewModel : BalloonNotificationViewModel<UnreadSingleNewsItemBalloon>
{
    public NewsBalloonViewModel(BalloonNotification balloonNotification,
                                ViewNavigator viewNavigator,
                                PurchaseScenarioHolder purchaseScenarioHolder)
        : base(balloonNotification)
    {
        Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

        var scenario = purchaseScenarioHolder.CreateScenario("NewsBalloon").AddViewTag("NewsBalloon");

        // Data.NewsItem is read when the command runs; the scenario was created once in the
        // constructor, and the last argument is always false.
        NavigateToNews = new DelegateCommand(() => viewNavigator.ShowNewsItem(Data.NewsItem, scenario, false));
    }

    public string Title => Data.NewsItem.Title;

    public string Announcement => Data.NewsItem.Announcement;

    public ICommand NavigateToNews { get; }
}
