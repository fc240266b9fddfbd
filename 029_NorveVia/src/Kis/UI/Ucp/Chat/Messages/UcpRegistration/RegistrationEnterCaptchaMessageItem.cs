/*
 * Captcha message item used during registration. Challenge loading, token forwarding and
 * statistics all come from the captcha base item. This type only reports Registration as the
 * session type tagged onto its shown and error events.
 */
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.Ucp;
using NorveVia.Kis.UI.Ucp.Chat.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    [UiEventStatistics(Send = Send.OnRequest)]
    public sealed class RegistrationEnterCaptchaMessageItem : CaptchaChallengeMessageItem
    {
        /// <summary>
        /// Takes the full command controller, which the base accepts as IUcpCommandControllerBase
        /// for its use-other-email action.
        /// </summary>
        public RegistrationEnterCaptchaMessageItem(
            ICaptchaChallengeController captchaChallengeController,
            IUcpCommandController commandController,
            UcpStatisticsSink statisticsSink,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender)
            : base(captchaChallengeController, commandController, statisticsSink, uiEventFactory, uiEventSender)
        {
        }

        protected override CaptchaSessionType SessionType => CaptchaSessionType.Registration;
    }
}
