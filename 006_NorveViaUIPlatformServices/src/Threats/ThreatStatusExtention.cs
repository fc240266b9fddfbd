/*
 * Classifies threat statuses: Undefined counts as active, and Disinfected, Deleted and Quarantined
 * count as neutralized. The Threat overload casts its raw Status before checking.
 */
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;

namespace NorveVia.UI.Platform.Services.Threats
{
    public static class ThreatStatusExtention
    {
        #region ThreatStatus

        public static bool IsActive(this ThreatStatus threatStatus) => threatStatus == ThreatStatus.Undefined;

        public static bool IsNeutralized(this Threat threat) =>
            IsNeutralized((ThreatStatus)threat.Status);

        public static bool IsNeutralized(this ThreatStatus threatStatus)
        {
            switch(threatStatus)
            {
                case ThreatStatus.Disinfected: 
                case ThreatStatus.Deleted:
                case ThreatStatus.Quarantined:
                    return true;

                // Every other status, Undefined included, is not neutralized.
                default:
                    return false;
            }
        }

        #endregion
    }
}
