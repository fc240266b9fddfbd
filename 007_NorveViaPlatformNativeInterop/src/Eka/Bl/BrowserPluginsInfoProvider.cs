/*
 * Declares a native source of browser plugin information: GetInfo fills a list of plugin records,
 * and OpenAddPluginUrl takes a SupportedBrowsers value; both return a ResultCode. The change event
 * carries no data, so the current list comes from GetInfo.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Nwi;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
public enum BrowserPluginsRequestAction : uint
{
NoAction = 0,
InstallPlugin = 1,
Ignore = 2,
}

// IID = IID_IBrowserPluginsInfoProvider
[Interface(Id = 4081767888)]
public interface IBrowserPluginsInfoProvider : IUnknownInterface, System.IDisposable
{
ResultCode GetInfo(out IList<BrowserPluginInfo> infos);
ResultCode OpenAddPluginUrl(SupportedBrowsers browserId);
}

// IID = IID_IBrowserPluginsInfoEvents
[Interface(Id = 3752232071u)]
public interface IBrowserPluginsInfoEvents : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool OnBrowserPluginsInfoChanged();
}

/// <summary>
/// StructLayout fixes the size at 24 bytes, and the two declared longs fill only the first 16.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct BrowserPluginsInfoEventsStub
{
private long reserved;
// The GCHandle of the managed events object; offset 8 (after the native vtable) is inferred.
internal long _Object;
}
}
