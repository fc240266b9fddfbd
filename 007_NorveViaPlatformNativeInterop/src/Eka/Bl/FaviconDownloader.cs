using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Nwi;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
/// <summary>
/// Defines the various download flags used by an IFaviconDownloader.
/// </summary>
public enum FaviconDownloadFlags : uint
{
/// <summary>
/// The default download behavior.
/// </summary>
DefaultFlags = 0,

/// <summary>
/// The name FaviconRetrieverService uses for the default behavior.
/// </summary>
None = DefaultFlags,

/// <summary>
/// Forces the bytes of the icon to always be downloaded from the Web.
/// </summary>
IgnoreCache = 1,
}

// IID = IID_IFaviconDownloadListener
[Interface(Id = 2144756266u)]
public interface IFaviconDownloadListener : IUnknownInterface
{
/// <summary>
/// The icon bytes arrive as a byte list together with the description they belong to.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
bool OnDownloadComplete(FaviconDescription faviconDescription, IList<byte> favicon);
/// <summary>
/// The chosen entry is written through the ref parameter.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
bool OnChooseFavicon(IList<FaviconDescription> descriptions, ref FaviconDescription chosenFavicon);
/// <summary>
/// The error code is passed unchanged from native code.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
bool OnDownloadError(int errorCode);
}

// IID = IID_IFaviconDownloader
[Interface(Id = 763442279u)]
public interface IFaviconDownloader : IUnknownInterface, System.IDisposable
{
/// <summary>
/// The returned handle cancels the pending download; results reach the listener.
/// </summary>
ICancellable DownloadFaviconForDomain(string domainName, FaviconDownloadFlags flags, IFaviconDownloadListener listener);
}

/// <summary>
/// Opaque native-sized stub; Size = 24 must stay in step with the native class.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct FaviconDownloadListenerStub
{
private long reserved;
}
}
