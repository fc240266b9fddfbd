/*
 * Declares a disposable interface that fills a PatchInfo by ref for a patch Guid and a product
 * Guid, returning a ResultCode.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;

[Interface(Id = 2382507120u)]
public interface IPatchInfoProvider : IUnknownInterface, IDisposable
{
    ResultCode GetPatchInfo(Guid patchId, Guid productGuid, ref PatchInfo patchInfo);
}
