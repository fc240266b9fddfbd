using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Sw;

namespace NorveVia.Kes.UI.AdaptiveAnomaliesControl.Services
{
    /// <summary>
    /// The heuristic groups of adaptive anomalies control in the product's localization, and a
    /// notice when they change.
    /// </summary>
    public interface IHeuristicGroupsProvider
    {
        event Action HeuristicInfoChanged;

        IList<HeuristicGroupInfo> GetHeuristicGroups();
    }
}
