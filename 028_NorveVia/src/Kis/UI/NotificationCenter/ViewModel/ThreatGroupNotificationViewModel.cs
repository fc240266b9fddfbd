/*
 * A problem notification for a group of threats. Its commands come from mapping each allowed
 * action through the given factory, and it shows how many threats there are and whether they are
 * being processed. UpdateThreats can be called again later to refresh these values.
 */
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using System;
using System.Linq;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public sealed class ThreatGroupNotificationViewModel: ProblemNotificationViewModel
    {
        public bool IsProcessing { get; private set; }
        public uint ThreatsCount { get; private set; }

        /// <summary>
        /// Each of the notification's allowed actions is turned into a command by actionsFactory,
        /// in order, and the resulting list is given to the base class.
        /// </summary>
        public ThreatGroupNotificationViewModel(Notification notification, ThreatGroupData data, Func<ActionId, NotificationCommand> actionsFactory)
            :base(notification.NotificationId, notification.Severity, notification.AllowedActions.Select(actionsFactory).ToList())
        {
            Guard.ArgumentIsNotNull(notification);
            Guard.ArgumentIsNotNull(data);
            Guard.ArgumentIsNotNull(actionsFactory);

            UpdateThreats(data);
        }

        /// <summary>
        /// Overwrites both values from the new data, logs the count, then raises change
        /// notifications for all properties so bindings reread them.
        /// </summary>
        public void UpdateThreats(ThreatGroupData data)
        {
            ThreatsCount = data.GroupSize;
            IsProcessing = data.IsProcessing;

            Trace.TraceInformation($"Threats count: {ThreatsCount}");

            this.RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Static and shared by every instance.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("NotificationCenter");
    }
}
