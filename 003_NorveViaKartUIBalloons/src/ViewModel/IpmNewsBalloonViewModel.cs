/*
 * Backs the balloon announcing news, with a read command and a later command. Both set
 * CloseBalloonFlag, which raises change notification the view can use to close the balloon.
 * Reading also traces the action and asks the navigator to show news, passing no specific item,
 * the empty purchase scenario and false.
 */
#nullable enable
using NorveVia.Kart.UI.Services.Notifications;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kart.UI.Balloons.ViewModel;

public sealed class IpmNewsBalloonViewModel : BalloonNotificationViewModel<EkaStruct>
{
    private bool _closeBalloonFlag;

    public IpmNewsBalloonViewModel(
        BalloonNotification notification,
        INotificationsController notificationsController,
        IViewNavigator viewNavigator)
        : base(notification)
    {
        // The controller is only null-checked and is not kept. The navigator is captured by the
        // read command's delegate.
        Guard.ArgumentIsNotNull(notificationsController);
        Guard.ArgumentIsNotNull(viewNavigator);

        ReadNewsCommand = new DelegateCommand(() =>
        {
            Tracer.TraceInformation("Read news balloon handled");
            viewNavigator.ShowNewsItem(null, EmptyPurchaseScenario.Instance, false);
            CloseBalloonFlag = true;
        });

        LaterCommand = new DelegateCommand(() => CloseBalloonFlag = true);
    }

    /// <summary>
    /// As in the generic balloon, this flag only ever moves from false to true.
    /// </summary>
    public bool CloseBalloonFlag
    {
        get => _closeBalloonFlag;
        private set => SetProperty(ref _closeBalloonFlag, value);
    }

    public ICommand ReadNewsCommand { get; }
    public ICommand LaterCommand { get; }
}
