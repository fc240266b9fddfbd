/*
 * Returns an Option of an Action, so callers learn whether a promo page navigation could be built
 * before running it.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;

public interface ICustomNotificationPromoPageViewLauncher
{
    Option<Action> TryCreatePromoPageNavigation(CustomizedNotificationData customizationData, NotificationCommand command);
}
