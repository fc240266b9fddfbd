/*
 * Callbacks for the stages of the incompatible software flow: searching, removing, showing
 * results, unremovable software, waiting for reboot and failure; four stages pass a handler.
 */
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.UI.IncompatibleSoftware.Services;

public interface IIncompatibleSoftwareObserver
{
    void OnSearchingIncompatibleSoftware();
    void OnRemovingIncompatibleSoftware();
    void OnShowingIncompatibleSoftware(IIncompatibleSoftwareScannerHandler handler);
    void OnSearchingUnremovableSoftware();
    void OnShowingUnremovableSoftware(IUnremovableIncompatibleSoftwareHandler handler);
    void OnWaitingReboot(IIncompatibleSoftwareScanningRebootHandler handler);
    void OnFailed(IIncompatibleSoftwareScanningFailedHandler handler);
}
