/*
 * Picks the view type for a balloon notification from the runtime type of its Data. The checks run
 * in a fixed order, and the first match wins: download scan report, registration balloon, either
 * kind of unread news balloon, then any report record. Data of any other type gives an empty
 * option. Product-state views are never chosen here.
 */
namespace NorveVia.Kart.UI.Balloons.Services
{
    using System;
    using NorveVia.Kart.UI.Balloons.View;
    using NorveVia.Kart.UI.Balloons.View.Ipm;
    using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons;
    using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.Balloons;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Platform.Balloons;
    using NorveVia.UI.Platform.Balloons.View;

    /// <summary>
    /// Implements mapping of balloon notifications to balloon views.
    /// </summary>
    public sealed class BalloonViewMapping : IBalloonViewMapping
    {
        public Option<Type> TrySelectTaskBalloonView(BalloonNotification notification)
        {
            // An unread news balloon of either type maps to the same news view. Report records are
            // checked last, so they fall through to the generic view.
            return
                notification.Data is DownloadScanReport ? 
                    Option.Some(typeof(DownloadScanBalloonView))
                    : notification.Data is RegistrationBalloon ? 
                        Option.Some(typeof(RegistrationBalloonView))
                        : notification.Data is UnreadNewsBalloon or UnreadSingleNewsItemBalloon ? 
                            Option.Some(typeof(IpmNewsBalloon))
                            : notification.Data is ReportRecord ?
                                  Option.Some(typeof(GenericBalloonView))
                                  : Option.None<Type>();
        }

        /// <summary>
        /// Always returns an empty option, whatever the notification holds.
        /// </summary>
        public Option<Type> TrySelectProductStateView(BalloonNotification notification) => Option<Type>.None;
    }
}
