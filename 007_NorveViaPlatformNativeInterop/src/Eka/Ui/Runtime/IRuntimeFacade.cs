/*
 * Declares a disposable runtime interface that returns heap regions as lists of VirtualMemoryArea,
 * either for one domain chosen by numeric id or by DomainType, or with no domain filter, plus a
 * Reset call that reports success as a bool. These lists have the same type that
 * IIdleModeManager.StartIdleMode takes, so they can be passed straight on.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Runtime;

[Interface(Id = 2605366421u)]
public interface IRuntimeFacade : IUnknownInterface, IDisposable
{
    IList<VirtualMemoryArea> GetDomainHeapRegions(HeapType heapType, int domainId);

    IList<VirtualMemoryArea> GetDomainHeapRegions(HeapType heapType, DomainType domainType);

    IList<VirtualMemoryArea> GetHeapRegions();

    bool Reset();
}
