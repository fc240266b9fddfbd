/*
 * Declares a disposable interface that starts idle mode over a list of VirtualMemoryArea entries
 * and stops it again, both calls returning a ResultCode.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl;

[Interface(Id = 1074896380u)]
public interface IIdleModeManager : IUnknownInterface, IDisposable
{
    ResultCode StartIdleMode(IList<VirtualMemoryArea> areas);

    ResultCode StopIdleMode();
}
