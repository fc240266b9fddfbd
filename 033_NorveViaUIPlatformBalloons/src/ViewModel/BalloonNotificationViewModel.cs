/*
 * Generic base view model for a balloon whose payload must be of type T; it copies the
 * notification's identifiers and severity and feeds usage statistics. It adds the payload to the
 * view model's technical id and fills the window-shown and click events with the notifications
 * group, the content id and the severity.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.UI.Platform.Balloons.ViewModel;

[UiEventStatistics]
public class BalloonNotificationViewModel<T> : BaseViewModel, IViewModelTechnicalIdModifier, ICommandTechnicalIdModifier, IUiEventModifierForShown, IUiEventModifierForClick
        where T : EkaStruct
{
    public uint NotificationId { get; }

    public uint ComponentId { get; }

    public NotificationSeverity Severity { get; }

    public BalloonNotification Notification { get; }

    protected T Data { get; }

    protected BalloonNotificationViewModel(BalloonNotification balloonNotification)
    {
        balloonNotification.ArgumentIsNotNull(nameof(balloonNotification));
        // Data must be present and of type T, so the cast below cannot fail for a notification
        // that passes these guards.
        balloonNotification.Data.ArgumentIsNotNull(nameof(balloonNotification) + "." + nameof(balloonNotification.Data));
        balloonNotification.Data.ArgumentIsInstanceOfType<T>(nameof(balloonNotification) + "." + nameof(balloonNotification.Data));

        Data = (T)balloonNotification.Data;
        Severity = balloonNotification.Severity;
        NotificationId = balloonNotification.RawNotificationId;
        ComponentId = balloonNotification.ComponentId;
        Notification = balloonNotification;
    }

    /// <summary>
    /// Leaves command technical ids as the builder made them.
    /// </summary>
    public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
    { }

    public void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
    {
        builder.AppendTechnicalIdentifier(Data);
        // Adds UseParentWindowId with |= so options already set on the builder are kept.
        builder.Options |= TechIdBuildOptions.UseParentWindowId;
    }

    void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder)
    {
        // The shown event gets the group, the balloon action, the content id and the severity name
        // from Severity.ToString(), plus the payload in its technical id.
        builder
            .SetGroup(NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup.EG_NOTIFICATIONS_KNA)
            .SetAction(NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventAction.EA_NDT_BALLOON)
            .SetData(new NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.BalloonShownData
            {
                ContentID = Notification.ContentId,
                Severity = Severity.ToString()
            })
            .ConfigureTechIdBuilder(x => x.AppendTechnicalIdentifier(Data));
    }

    void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder)
    {
        // Click events set the same group and a BalloonActionData, but no action or technical-id
        // step here.
        builder
            .SetGroup(NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.EventGroup.EG_NOTIFICATIONS_KNA)
            .SetData(new NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.BalloonActionData
            {
                ContentID = Notification.ContentId,
                Severity = Severity.ToString()
            });
    }
}
