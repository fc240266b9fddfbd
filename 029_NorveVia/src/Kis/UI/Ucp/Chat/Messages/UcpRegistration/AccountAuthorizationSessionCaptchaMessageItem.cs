/*
 * Supplies a captcha chat message item bound to the account authorization session. Challenge
 * handling, command dispatch and statistics reporting all come from CaptchaChallengeMessageItem,
 * and this class only forwards its five dependencies and picks the session type.
 */
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    /// <summary>
    /// UI event statistics for this item are declared with Send.OnFail, so sending these events is
    /// tied to failure.
    /// </summary>
    [UiEventStatistics(Send = Send.OnFail)]
    public sealed class AccountAuthorizationSessionCaptchaMessageItem : CaptchaChallengeMessageItem
    {
        public AccountAuthorizationSessionCaptchaMessageItem(ICaptchaChallengeController captchaChallengeController,
                                                             IUcpCommandControllerBase commandController,
                                                             UcpStatisticsSink statisticsSink,
                                                             KisUiEventFactory uiEventFactory,
                                                             IUiEventSender uiEventSender)
            : base(captchaChallengeController, commandController, statisticsSink, uiEventFactory, uiEventSender)
        {
        }

        /// <summary>
        /// The base class reads this to know which captcha session the challenge belongs to.
        /// </summary>
        protected override CaptchaSessionType SessionType => CaptchaSessionType.AccountAuthorizationSession;
    }
}
