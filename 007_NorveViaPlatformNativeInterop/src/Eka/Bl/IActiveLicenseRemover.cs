/*
 * Declares a native call that removes the active licence and reports the outcome as a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IActiveLicenseRemover
[Interface(Id = 121705536u)]
public interface IActiveLicenseRemover : IUnknownInterface, System.IDisposable
{
ResultCode Remove();
}
}
