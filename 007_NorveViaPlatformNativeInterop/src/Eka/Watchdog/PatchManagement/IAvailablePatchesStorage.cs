/*
 * Declares a disposable interface that reads available patches into an AvailablePatchesData passed
 * by ref, reporting success as a bool.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;

[Interface(Id = 159554007u)]
public interface IAvailablePatchesStorage : IUnknownInterface, IDisposable
{
    bool ReadAvailablePatches(ref AvailablePatchesData patchesData);
}
