using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui;

/// <summary>
/// Every call returns a fresh list, which may be empty when no hardware is found (GetAdapters hands its
/// list out with the call's result code).
/// </summary>
[Interface(Id = 1181263649u)]
public interface IWifiAnalyzer : IUnknownInterface, IDisposable
{
    ResultCode GetAdapters(out IList<WlanAdapterInfo> adapters);

    /// <summary>
    /// The adapter id is a Guid, taken from the adapters returned by GetAdapters.
    /// </summary>
    IList<WifiAccessPointInfo> GetWifiAccessPointsAvailableForAdapter(Guid adapterId);

    IList<WifiRange> GetAllRanges();

    IList<WifiChannel> GetAllChannels();
}
