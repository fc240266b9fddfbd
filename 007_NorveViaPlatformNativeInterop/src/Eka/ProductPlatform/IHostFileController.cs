/*
 * Declares native checking and repair of the system hosts file.
 */
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <remarks>
/// <para>Сопоставлено с <c>NorveVia::Platform::NativeInterop::Eka::ProductPlatform::IHostFileController</c>.</para>
/// </remarks>
[Interface(Id = 3019301205)]
public interface IHostFileController : IUnknownInterface, IDisposable
{
    /// <summary>
    /// Problem records come back through the ref list of strings, while the ResultCode gives the
    /// status of the check itself.
    /// </summary>
    ResultCode CheckHostsFile(ref IList<string> badRecords);

    /// <summary>
    /// Takes no arguments, so the records to repair are not passed back in from CheckHostsFile.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool CureHostsFile();
}
