/*
 * Picks the view type for a balloon. It asks the mapping for a task-balloon view first and falls
 * back to a product-state view only when that yields no value, so an empty Option means neither
 * matched.
 */
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.UI.Platform.Balloons
{
    public sealed class BalloonTypeSelector : IBalloonTypeSelector
    {
        private readonly IBalloonViewMapping _balloonViewMapping;

        public BalloonTypeSelector(IBalloonViewMapping balloonViewMapping)
        {
            balloonViewMapping.ArgumentIsNotNull();
            _balloonViewMapping = balloonViewMapping;
        }

        public Option<Type> TrySelectView(BalloonNotification notification)
        {
            var option = _balloonViewMapping.TrySelectTaskBalloonView(notification);
            return option.HasValue ? option : _balloonViewMapping.TrySelectProductStateView(notification);
        }
    }
}
