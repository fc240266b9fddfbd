using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui;

/// <summary>
/// Every call returns a fresh list, which may be empty when no hardware is found.
/// </summary>
[Interface(Id = 1181263649u)]
public interface IWifiAnalyzer : IUnknownInterface, IDisposable
{
    IList<WlanAdapterInfo> GetAdapters();

    /// <summary>
    /// The adapter id is a Guid, taken from the adapters returned by GetAdapters.
    /// </summary>
    IList<WifiAccessPointInfo> GetWifiAccessPointsAvailableForAdapter(Guid adapterId);

    IList<WifiRange> GetAllRanges();

    IList<WifiChannel> GetAllChannels();
}
