using System.Collections.Generic;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Exclude;

namespace NorveVia.Kis.UI.Services.Threats
{
    public sealed partial class ThreatExclusionsController
    {
        /// <summary>
        /// The tasks of a component, the reverse of <see cref="GetComponentByTaskId"/>, in its order (callers
        /// that need one task take the first). Undefined has none.
        /// </summary>
        public static IEnumerable<PragueTaskId> GetTasksByComponent(ThreatExclusionComponent component)
        {
            return component switch
            {
                ThreatExclusionComponent.WebAntiVirus => new[] { PragueTaskId.WebFilter },
                ThreatExclusionComponent.MailAntiVirus => new[] { PragueTaskId.Mail },
                ThreatExclusionComponent.ApplicationControlAndFirewall => new[] { PragueTaskId.Firewall, PragueTaskId.AppControl },
                ThreatExclusionComponent.FileAntiVirus => new[] { PragueTaskId.FileMonitor },
                ThreatExclusionComponent.Amsi => new[] { PragueTaskId.Amsi },
                ThreatExclusionComponent.BehaviourDetection => new[] { PragueTaskId.BehaviorDetection },
                ThreatExclusionComponent.Scan => new[] { PragueTaskId.Scan, PragueTaskId.Dloader, PragueTaskId.Trigger },
                _ => new PragueTaskId[0]
            };
        }

        /// <summary>The names of the set trigger bits, "0" when none is set.</summary>
        private static string ExclusionTriggersToString(Triggers triggers)
        {
            return triggers.ToString();
        }
    }
}
