/*
 * Lookups over ThreatsProvider.GetThreat that collapse a missing threat to a default: an empty
 * string for the object name, and false for the processing flag, since GetValueOrDefault on a null
 * bool? yields false.
 */
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.NativeInterop.Enums.Antimalware;

using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Core;

namespace NorveVia.UI.Platform.Services.Threats
{
    public static class ThreatProviderExtension
    {
        public static string GetThreatObjectName(this ThreatsProvider provider, ulong id) =>
            provider
            .GetThreat(id)
            .Lift(t => t.ObjectName)
            .GetStringOrEmpty();

        public static bool IsThreatProcessing(this ThreatsProvider provider, ulong id) =>
            provider
            .GetThreat(id)
            .LiftToNullable(t => t.IsBeingProcessed)
            .GetValueOrDefault();
    }
}
