/*
 * Wraps a native Threat together with values computed once in the constructor: local status-change
 * time, typed status, optional rollback events and a notification severity. The severity comes
 * from the status and the threat's danger flags. The rollback events are looked up only when the
 * rollback service is available and the threat records that a rollback was made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Reports.Model.Threats
{
    using NorveVia.UI.Core;

    public class ThreatInfo
    {
        public ThreatInfo(Threat threat, OptionalService<IRollbackInfoProvider> rollbackInfoProvider)
        {
            Guard.ArgumentIsNotNull(threat);
            Guard.ArgumentIsNotNull(rollbackInfoProvider);

            Threat = threat;
            Time = threat.StatusChangeTime.ToLocalTimeSafe();
            ThreatStatus = (ThreatStatus)threat.Status;
            RollbackEvents = GetRollbackEvents(threat, rollbackInfoProvider);
            // This must run after Threat and ThreatStatus are assigned, because
            // GetDetectDangerSeverity reads both.
            Severity = GetDetectDangerSeverity();
        }

        public NotificationSeverity Severity { get; private set; }

        public DateTime Time { get; private set; }

        public Threat Threat { get; private set; }

        public ThreatStatus ThreatStatus { get; private set; }

        /// <summary>
        /// Unlike the other properties, this one has a public setter.
        /// </summary>
        public Option<IEnumerable<RollbackEvent>> RollbackEvents { get; set; }

        private static Option<IEnumerable<RollbackEvent>> GetRollbackEvents(Threat threat, OptionalService<IRollbackInfoProvider> rollbackInfoProvider)
        {
            if (!rollbackInfoProvider.IsAvailable)
            {
                return Option.None<IEnumerable<RollbackEvent>>();
            }
            // GetRollbackInfo is called now, but the Select is lazy, so RollbackEvent objects are
            // created again on each enumeration.
            return threat.RollbackMade 
                ? rollbackInfoProvider.ServiceInstance.GetRollbackInfo(threat.ThreatID).Select(action => new RollbackEvent(action)).Optional() 
                : Option.None<IEnumerable<RollbackEvent>>();
        }

        private NotificationSeverity GetDetectDangerSeverity()
        {
            // Clean threats are Info whatever their danger level.
            if (ThreatStatus == ThreatStatus.Clean)
            {
                return NotificationSeverity.Info;
            }
            var detectDanger = (DetectDanger)Threat.DangerLevel;
            // Infected takes precedence: a level with both Infected and Suspicious set gives
            // Critical, not Error.
            if (detectDanger.HasFlag(DetectDanger.Infected))
                return NotificationSeverity.Critical;
            if (detectDanger.HasFlag(DetectDanger.Suspicious) || detectDanger.HasFlag(DetectDanger.Probable))
                return NotificationSeverity.Error;
            
            // Any remaining level is asserted to be Informational or Unknown; whether or not the
            // assertion holds, the method returns Info.
            Guard.Assert(detectDanger == DetectDanger.Informational ||
                            detectDanger == DetectDanger.Unknown, "detectDanger == DetectDanger.Informational || detectDanger == DetectDanger.Unknown");
            return NotificationSeverity.Info;
        }
    }
}
