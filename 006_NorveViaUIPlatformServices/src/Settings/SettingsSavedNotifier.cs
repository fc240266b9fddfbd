/*
 * Lets settings code subscribe weakly to a "settings saved" signal and raise it, handing each
 * handler whatever Target holds at the moment NotifySettingsSaved runs.
 */
using System;

using NorveVia.UI.Core.Events;

using JetBrains.Annotations;

namespace NorveVia.UI.Platform.Services.Settings
{
    [UsedImplicitly]
    public sealed class SettingsSavedNotifier : ISettingsSavedNotifier
    {
        public SettingsSavedNotificationTarget Target { get; set; }

        public void SubscribeWeakly(Action<SettingsSavedNotificationTarget> handler)
        {
            // The second argument lets the wrapper remove itself from SettingsSaved.
            SettingsSaved += WeakEventHandler.Wrap(handler, eh => SettingsSaved -= eh);
        }

        public void NotifySettingsSaved()
        {
            SettingsSaved(Target);
        }

        /// <summary>
        /// The empty default handler keeps the event non-null, so NotifySettingsSaved works even
        /// with no subscribers.
        /// </summary>
        private event Action<SettingsSavedNotificationTarget> SettingsSaved = _ => { };
    }
}
