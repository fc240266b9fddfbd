/*
 * View model for a failed-login balloon whose only addition to the base is a command that opens a
 * help link in the default browser.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.BrinenoLoginBalloon;

public class BrinenoLoginFailedBalloonViewModel : BalloonNotificationViewModel<UcpConnectionFailedNotification>
{
    public BrinenoLoginFailedBalloonViewModel(BalloonNotification balloonNotification, ProductUrlProvider productUrlProvider)
        : base(balloonNotification)
    {
        Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

        // The help URL is looked up when the command runs, not at construction, so each click uses
        // whatever the provider returns at that moment.
        LinkMore = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.HelpUrlBrinenoConnectionErrorLink()));
    }

    public ICommand LinkMore { get; private set; }
}
