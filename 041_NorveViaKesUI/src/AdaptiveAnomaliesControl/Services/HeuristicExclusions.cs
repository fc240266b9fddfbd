/*
 * Pairs a heuristic id with its exclusions; both are settable, and the collection is null until
 * assigned.
 */
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;

namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services
{
    public class HeuristicExclusions
    {
        public uint HeuristicId { get; set; }
        public ICollection<HeuristicExclusion> Exclusions { get; set; }
    }
}
