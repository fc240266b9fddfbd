using System.Collections.Generic;
using System.IO;

namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services
{
    /// <summary>
    /// Writes and reads the exclusions of adaptive anomalies control heuristics as text; the file
    /// forms are in ExclusionsSerializerExtensions.
    /// </summary>
    public interface IExclusionsSerializer
    {
        void Serialize(TextWriter writer, IEnumerable<HeuristicExclusions> exclusions);

        IEnumerable<HeuristicExclusions> Deserialize(TextReader reader);
    }
}
