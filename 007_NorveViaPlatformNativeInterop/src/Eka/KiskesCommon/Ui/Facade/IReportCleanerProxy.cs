using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Ui.Facade;

/// <summary>
/// The product's report cleaner: clears every report, or the named report tables (true when they
/// were cleared). Written from its callers; the id is the one the interop's factory gives its proxy.
/// </summary>
[Interface(Id = 1870371002u)]
public interface IReportCleanerProxy : IUnknownInterface, IDisposable
{
    ResultCode CleanAll();

    bool CleanSync(IList<string> tableNames);
}
