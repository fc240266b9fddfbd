/*
 * Declares the write side for ApprovedPatchesData, which takes the data as input and returns a
 * bool success flag.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;

[Interface(Id = 1826341227u)]
public interface IApprovedPatchesWriter : IUnknownInterface, IDisposable
{
    bool WriteApprovedPatches(ApprovedPatchesData patchesData);
}
