/*
 * Starts the interactive scanner from a scenario, the current state and a handler. It returns a
 * ResultCode, and through the out parameter it returns the IIncompatibleSoftwareControllerCallback
 * that receives state changes.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IInteractiveIncompatibleSoftwareScannerLauncher
[Interface(Id = 3535670840u)]
public interface IInteractiveIncompatibleSoftwareScannerLauncher : IUnknownInterface
{
ResultCode StartInteractiveModeIncompatibleSoftwareScanner(IInteractiveIncompatibleSoftwareScannerScenario scenario, IncompatibleSoftwareState state, IIncompatibleSoftwareControllerHandler handler, out IIncompatibleSoftwareControllerCallback callback);
}
}
