/*
 * Declares a disposable interface with one call that registers through a package registrator and
 * reports success as a bool.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui;

[Interface(Id = 3978751892u)]
public interface IShellexManager : IUnknownInterface, IDisposable
{
    bool RegisterViaPackageRegistrator();
}
