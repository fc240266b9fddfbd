/*
 * Receives an incompatible-software state change together with a handler. The launcher hands an
 * instance of this interface back through its out parameter.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IIncompatibleSoftwareControllerCallback
[Interface(Id = 1920807623u)]
public interface IIncompatibleSoftwareControllerCallback : IUnknownInterface
{
[return: MarshalAs(UnmanagedType.U1)]
bool OnIncompatibleSoftwareStateChanged(IncompatibleSoftwareState state, IIncompatibleSoftwareControllerHandler handler);
}
}
