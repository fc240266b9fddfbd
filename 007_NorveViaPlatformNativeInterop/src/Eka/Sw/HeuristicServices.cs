/*
 * Declares the heuristic working modes and a provider that returns localized heuristic group info
 * through an out list plus a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.Sw
{
    /// <summary>
    /// With no uint base, these five modes are ints from 0 to 4.
    /// </summary>
    public enum HeuristicSettingsWorkingMode
    {
        Disabled,
        Enabled,
        Smart,
        EnabledMonitor,
        EnabledAction
    }

    [Interface( Id = 3391980707U)]
    public interface IHeuristicInfoProvider : IUnknownInterface, IDisposable
    {
        ResultCode GetHeuristicInfo(string localization, out IList<HeuristicGroupInfo> info);
    }
}
