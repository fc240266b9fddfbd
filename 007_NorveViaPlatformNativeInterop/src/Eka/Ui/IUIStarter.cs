/*
 * Declares a disposable interface with one Start call that takes a command line string and returns
 * a success flag.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui;

[Interface(Id = 3080015777u)]
public interface IUIStarter : IUnknownInterface, IDisposable
{
    bool Start(string commandLine);
}
