/*
 * Declares a disposable interface that runs a file with arguments as administrator, bounded by a
 * timeout in milliseconds, and returns a uint result.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ui;

[Interface(Id = 2116835599u)]
public interface IExecuteProcess : IUnknownInterface, IDisposable
{
    uint ExecuteAsAdministrator(string filePath, string args, uint timeoutMilliseconds);
}
