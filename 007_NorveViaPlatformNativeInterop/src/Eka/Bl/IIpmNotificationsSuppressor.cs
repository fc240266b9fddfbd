/*
 * Asks native code never to show again the content with the given string id, and returns a
 * one-byte boolean.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IIpmNotificationsSuppressor
[Interface(Id = 127919507u)]
public interface IIpmNotificationsSuppressor : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool NeverShowAgain(string contentId);
}
}
