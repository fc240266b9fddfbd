/*
 * A native flag pair: IsFirstWindowShown reads whether the first window was shown in init mode,
 * and SetFirstWindowShown records that it was.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IInitModeFirstWindowInfo
[Interface(Id = 3968675022u)]
public interface IInitModeFirstWindowInfo : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool IsFirstWindowShown();
[return: MarshalAs(UnmanagedType.U1)]
bool SetFirstWindowShown();
}
}
