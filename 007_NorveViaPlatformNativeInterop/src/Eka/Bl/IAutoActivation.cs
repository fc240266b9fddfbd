/*
 * Declares two native yes-or-no queries, each returning one byte: whether auto-activation is
 * running now and whether it is expected.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Contract.Corelib;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IAutoActivation
[Interface(Id = 3347036337u)]
public interface IAutoActivation : IUnknownInterface, System.IDisposable
{
[return: MarshalAs(UnmanagedType.U1)]
bool IsAutoActivationInProcess();
[return: MarshalAs(UnmanagedType.U1)]
bool IsAutoActivationExpected();
}
}
