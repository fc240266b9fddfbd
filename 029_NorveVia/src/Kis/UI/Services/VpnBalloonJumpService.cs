/*
 * Moves the VPN balloon whenever the tallest visible notification view changes height. The
 * constructor subscribes to the statistics object's height-change event, and each change passes
 * the current maximum height to the jump implementation.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Controls;

namespace NorveVia.Kis.UI.Services
{
    public sealed class VpnBalloonJumpService
    {
        private readonly ComponentTracer _trace = ComponentTracer.Get("VpnIntegration");

        private readonly NotificationViewStatistics _notificationViewStatistics;

        public VpnBalloonJumpService(NotificationViewStatistics notificationViewStatistics, IVpnBalloonJump vpnBalloonJump)
        {
            // Both dependencies are checked before the subscription, so the handler never captures
            // a null jump target.
            Guard.ArgumentIsNotNull(notificationViewStatistics, null, nameof(notificationViewStatistics));
            Guard.ArgumentIsNotNull(vpnBalloonJump, null, nameof(vpnBalloonJump));

            _notificationViewStatistics = notificationViewStatistics;
            _notificationViewStatistics.VisibleViewMaxHeightChanged += (sender, e) =>
            {
                // The height is read from the statistics object when the event fires, not from the
                // event arguments.
                _trace.TraceInformation($"Jump vpn balloon, height {_notificationViewStatistics.VisibleViewMaxHeight}");
                vpnBalloonJump.Jump(_notificationViewStatistics.VisibleViewMaxHeight);
            };
        }
    }
}
