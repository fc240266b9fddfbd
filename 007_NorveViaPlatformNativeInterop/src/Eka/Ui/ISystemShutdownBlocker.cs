/*
 * Declares a disposable interface that blocks system shutdown for a given ShutdownBlockReason and
 * lifts the block again, each call reporting success as a bool.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui;

[Interface(Id = 4108593330u)]
public interface ISystemShutdownBlocker : IUnknownInterface, IDisposable
{
    bool Block(ShutdownBlockReason reason);

    bool Unblock();
}
