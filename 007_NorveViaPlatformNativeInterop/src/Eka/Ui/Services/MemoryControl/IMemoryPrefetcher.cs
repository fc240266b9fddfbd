/*
 * Declares a disposable interface that prefetches memory areas and warms up libraries for a
 * WarmupLibrariesTarget, both calls returning a ResultCode.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl;

[Interface(Id = 878036417u)]
public interface IMemoryPrefetcher : IUnknownInterface, IDisposable
{
    ResultCode PrefetchMemoryAreas();

    ResultCode WarmupLibraries(WarmupLibrariesTarget target);
}
