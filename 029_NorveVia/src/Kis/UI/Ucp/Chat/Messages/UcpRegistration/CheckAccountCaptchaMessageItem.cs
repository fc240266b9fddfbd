/*
 * Captcha message item for the account existence check. Every behaviour comes from the captcha
 * base item; this type only sets the session type that tags its shown and error events.
 */
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration;


[UiEventStatistics(Send = Send.OnRequest)]
public sealed class CheckAccountCaptchaMessageItem : CaptchaChallengeMessageItem
{
    /// <summary>
    /// The full command controller is passed to the base, which takes it as
    /// IUcpCommandControllerBase for the use-other-email action.
    /// </summary>
    public CheckAccountCaptchaMessageItem(
        ICaptchaChallengeController captchaChallengeController,
        IUcpCommandController commandController,
        UcpStatisticsSink statisticsSink,
        KisUiEventFactory uiEventFactory,
        IUiEventSender uiEventSender)
        : base(captchaChallengeController, commandController, statisticsSink, uiEventFactory, uiEventSender)
    {
    }
    protected override CaptchaSessionType SessionType => CaptchaSessionType.AccountExistenceCheck;
}
