/*
 * Declares a stored-skin interface whose two queries fill a bool passed by ref, whose setters
 * switch the stored skin on or off or point it at a path, and whose SetStoredSkin also hands out
 * an ISkinStorageApplier; each call returns a ResultCode.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui;

[Interface(Id = 3749765519u)]
public interface ISkinStorage : IUnknownInterface, IDisposable
{
    ResultCode HasStoredSkin(ref bool result);

    ResultCode IsSkinEnabled(ref bool result);

    ResultCode SetUseStoredSkin(bool useSkin);

    ResultCode SetStoredSkin(string skinPath, out ISkinStorageApplier applier);
}
