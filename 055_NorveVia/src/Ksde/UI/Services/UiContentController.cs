/*
 * Notification content controller that passes the revocation controller to its base and then
 * registers three handlers: news content, switched KSN segment and net promoter score.
 */
using NorveVia.Ksde.UI.Ipm.Services;
using NorveVia.Ksde.UI.Services.UiNotificationHandlers;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services
{
    public sealed class UiContentController : UiNotificationContentControllerBase
    {
        public UiContentController(IpmNewsContentHandler newsContentHandler,
            SwitchedKsnSegmentHandler switchedKsnSegmentHandler,
            NetPromoterScoreHandler netPromoterScoreHandler,
            IRevokedUiNotificationController revokedUiNotificationController)
            : base(revokedUiNotificationController)
        {
            Guard.ArgumentIsNotNull(newsContentHandler, nameof(newsContentHandler));
            Guard.ArgumentIsNotNull(switchedKsnSegmentHandler, nameof(switchedKsnSegmentHandler));
            Guard.ArgumentIsNotNull(netPromoterScoreHandler, nameof(netPromoterScoreHandler));

            // Handlers are added only after all three arguments pass their null checks and the
            // base constructor has run.
            AddHandler(newsContentHandler);
            AddHandler(switchedKsnSegmentHandler);
            AddHandler(netPromoterScoreHandler);
        }
    }
}
