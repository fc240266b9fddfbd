/*
 * Chooses a view type for a balloon notification and may return no type.
 */
using System;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Ksde.UI.Balloons
{
    public interface IBalloonTypeSelector
    {
        Option<Type> TrySelectView(BalloonNotification balloonNotification);
    }
}
