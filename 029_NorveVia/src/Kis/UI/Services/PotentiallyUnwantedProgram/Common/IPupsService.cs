/*
 * Splits Pups handling into uint-keyed commands that return void, so callers cannot await them,
 * and a generic service that adds item events and the info list.
 */
using NorveVia.UI.Core.Events;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram.Common;

public interface IPupsServiceBase
{
    void StartUninstallOrFixAsync(uint identifier);
    void CancelUninstallAsync(uint identifier);
    void IgnoreAsync(uint identifier);
    void CleanupUninstalledOrFixedAsync();
}

/// <summary>
/// TInformantion must be a reference type, and TStatus must be a non-nullable value type.
/// </summary>
public interface IPupsService<TInformantion, TStatus>
    : IPupsServiceBase
    where TInformantion : class
    where TStatus : struct
{
    event DataEventHandler<PupsInfo<TInformantion, TStatus>> ItemAdded;
    event DataEventHandler<uint> ItemRemoved;
    event DataEventHandler<PupsInfo<TInformantion, TStatus>> ItemStatusChanged;

    List<PupsInfo<TInformantion, TStatus>> GetInfos();
}
