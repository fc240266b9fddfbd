/*
 * Base for threat notification view models. Two static helpers map a Threat to a notification
 * severity and a notification id for derived constructors to pass to the base constructor.
 */
using System.Collections.Generic;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Services.Notifications;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.Kis.UI.NotificationCenter.Service;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    public abstract class BaseThreatsNotificationViewModel : ProblemNotificationViewModel
    {
        protected BaseThreatsNotificationViewModel(
            NotificationId id,
            NotificationSeverity severity,
            IList<NotificationCommand> commands)
            : base(id, severity, commands)
        {
        }

        /// <summary>
        /// Only the Critical danger flag gives Critical severity; any other danger level gives
        /// Warning.
        /// </summary>
        protected static NotificationSeverity GetSeverity(Threat threat)
        {
            var severity = threat.DangerLevel.HasFlag(DetectDanger.Critical)
                ? NotificationSeverity.Critical
                : NotificationSeverity.Warning;

            return severity;
        }

        /// <summary>
        /// Checks run in order and the first match wins. Example: a Critical threat of type 4 fails
        /// the first check and returns ThreatExploitDetected. Category 1004 is reached only when no
        /// earlier check matches.
        /// </summary>
        protected static NotificationId GetNotification(Threat threat)
        {
            if (threat.DangerLevel.HasFlag(DetectDanger.Critical) && threat.ThreatType != 4u && threat.ThreatType != 5u && threat.ThreatType != 6u)
            {
                return (NotificationId)AntimalwareNotifications.ThreatMalwareCritical;
            }
            if (threat.DangerLevel.HasFlag(DetectDanger.Interesting) && ((threat.ThreatType == 3u) || (threat.ThreatType == 7u)))
            {
                return (NotificationId)AntimalwareNotifications.ThreatMalwareRootkit;
            }

            if (threat.ThreatType == 4u)
                return (NotificationId)AntimalwareNotifications.ThreatExploitDetected;

            if (threat.Categories.Contains(1004))
                return (NotificationId)AntimalwareNotifications.ZeroDayAttackDetected;

            return (NotificationId)AntimalwareNotifications.ThreatMalwareDetected;
        }
    }
}
