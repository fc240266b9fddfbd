/*
 * Declares the object that ISkinStorage.SetStoredSkin hands out; ApplyStoredSkin takes the
 * use-skin and reboot-request choices and reports success as a bool.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui;

[Interface(Id = 1895837754u)]
public interface ISkinStorageApplier : IUnknownInterface, IDisposable
{
    bool ApplyStoredSkin(bool useSkin, bool requestReboot);
}
