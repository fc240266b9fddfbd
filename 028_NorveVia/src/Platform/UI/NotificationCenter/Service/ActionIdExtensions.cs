using System;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;

namespace NorveVia.Platform.UI.NotificationCenter.Service
{
    /// <summary>
    /// Reads what kind of action a notification command carries.
    /// </summary>
    public static class ActionIdExtensions
    {
        /// <summary>
        /// The ignore actions are the members named Ignore...; their DoNotIgnore... mirrors undo an
        /// ignore and are not ignore actions themselves.
        /// </summary>
        public static bool IsIgnoreAction(this ActionId action) =>
            action.ToString().StartsWith("Ignore", StringComparison.Ordinal);

        /// <summary>
        /// The actions that a customized notification's data shapes (its button, its promo page and
        /// the restore of its pop-up): the ones NotificationCommandFactory turns into customized
        /// commands.
        /// </summary>
        public static bool IsCustomNotificationRelatedAction(this ActionId action) =>
            action is ActionId.CustomNotificationAction or ActionId.PromoOpenPage or ActionId.RestorePopupFactorySettings;
    }
}
