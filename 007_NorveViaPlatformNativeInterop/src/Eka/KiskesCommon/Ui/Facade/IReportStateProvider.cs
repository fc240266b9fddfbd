using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;

/// <summary>
/// The product's report state: the path of the report database in use. Written from its callers
/// (two of three read the path as an out argument); the id is the one the interop's factory gives
/// its proxy.
/// </summary>
[Interface(Id = 524763518u)]
public interface IReportStateProvider : IUnknownInterface, IDisposable
{
    ResultCode GetCurrentDatabasePath(out string path);
}
