/*
 * View model for a balloon announcing unread news: it takes a count of news items from the
 * notification data and offers a command that opens the news list. A purchase scenario tagged
 * "NewsBalloon" goes with that navigation.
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

public class HasUnreadNewsBalloonViewModel : BalloonNotificationViewModel<UnreadNewsBalloon>
{
    public HasUnreadNewsBalloonViewModel(BalloonNotification balloonNotification,
                                         ViewNavigator viewNavigator,
                                         PurchaseScenarioHolder purchaseScenarioHolder)
        : base(balloonNotification)
    {
        Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
        Guard.ArgumentIsNotNull(purchaseScenarioHolder, nameof(purchaseScenarioHolder));

        // The scenario is built once here, and every run of NavigateToNews passes this same
        // instance.
        var scenario = purchaseScenarioHolder.CreateScenario("NewsBalloon").AddViewTag("NewsBalloon");
        // The count is fixed at construction and cast to uint; it does not change if the list
        // later changes.
        NewsCount = (uint)Data.News.Count;

        NavigateToNews = new DelegateCommand(() => viewNavigator.ShowNewsList(scenario));
    }

    public uint NewsCount { get; private set; }

    public ICommand NavigateToNews { get; private set; }
}
