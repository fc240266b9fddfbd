/*
 * View model for a text balloon that carries IPM content: it exposes the message and the content
 * id, and has a command that opens the account page. That command passes a purchase scenario
 * tagged with the IPM content. Through IIpmActionEventModifier it also adds the balloon's content
 * id, the action name and its severity to the UI statistics events for IPM actions.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Ipm.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.Kis.UI.Balloons.ViewModel.Ipm;

public class IpmBalloonViewModel : BalloonNotificationViewModel<TextBalloon>, IIpmActionEventModifier
{
    public IpmBalloonViewModel(BalloonNotification balloonNotification,
                               ViewNavigator viewNavigator,
                               PurchaseScenarioHolder purchaseScenarioHolder)
        : base(balloonNotification)
    {
        Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
        Guard.ArgumentIsNotNull(purchaseScenarioHolder, nameof(purchaseScenarioHolder));

        // The scenario takes the content id and IsDefault flag from the balloon data, so the
        // account page opened from here is linked to this particular IPM content.
        var scenario = purchaseScenarioHolder
                       .CreateScenario("BalloonLicenseNotification")
                       .AddViewTag("LicenseNotificationBalloon")
                       .AddIpmContent<LicenseNotification>(Data.ContentId, Data.IsDefault);

        ShowDetailsCommand = new DelegateCommand(() => viewNavigator.ShowAccountPage(scenario));
    }

    public ICommand ShowDetailsCommand { get; }

    public string Content => Data.Message;

    /// <summary>
    /// The id comes from Notification rather than from Data and is formatted with ToString for
    /// binding.
    /// </summary>
    public string ContentId => Notification.ContentId.ToString();

    /// <summary>
    /// Fills the UI event builder for an IPM action: the event data gets the notification's content
    /// id, the given action string and the base Severity as text, and the event is put in the
    /// IpmNotification group.
    /// </summary>
    public void ModifyIpmActionEvent(string ipmAction, UiEventBuilder builder)
    {
        var eventData = new BalloonIpmActionData
                        {
                            ContentID = Notification.ContentId,
                            Action = ipmAction,
                            Severity = Severity.ToString()
                        };

        builder.SetGroup(EventGroup.IpmNotification).SetData(eventData);
    }
}
