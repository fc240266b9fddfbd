/*
 * Receives incompatible-software state changes from the native controller and routes each state to
 * a method on the registered observers. The constructor builds the routing table. A state mapped
 * with an interface type passes the controller handler to the observer as that interface. A state
 * mapped without one calls a parameterless observer method, and a further set of states is marked
 * as ignored. OnIncompatibleSoftwareStateChanged forwards every notification to the shared base
 * dispatcher.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.IncompatibleSoftware.Services
{
    public sealed class IncompatibleSoftwareCallback :
        BaseStateChangeCallback<IIncompatibleSoftwareObserver, IIncompatibleSoftwareControllerHandler,
            IncompatibleSoftwareState>, IIncompatibleSoftwareControllerCallback, IUnknownInterface
    {
        public IncompatibleSoftwareCallback()
        {
            Trace = ComponentTracer.Get("IncompatibleSoftware");

            MapStateToHandler(IncompatibleSoftwareState.IssSearching, o => o.OnSearchingIncompatibleSoftware());
            // The type argument sets the type of h in the lambda, so the observer receives the
            // handler as the scanner-results interface.
            MapStateToHandler<IIncompatibleSoftwareScannerHandler>(IncompatibleSoftwareState.IssShowResults,
                (o, h) => o.OnShowingIncompatibleSoftware(h));
            MapStateToHandler(IncompatibleSoftwareState.IssRemoving, o => o.OnRemovingIncompatibleSoftware());
            MapStateToHandler(IncompatibleSoftwareState.IssUnremovableSoftwareScanning,
                o => o.OnSearchingUnremovableSoftware());
            MapStateToHandler<IUnremovableIncompatibleSoftwareHandler>(
                IncompatibleSoftwareState.IssUnremovableSoftwareShowResults,
                (o, h) => o.OnShowingUnremovableSoftware(h));
            MapStateToHandler<IIncompatibleSoftwareScanningRebootHandler>(IncompatibleSoftwareState.IssWaitingReboot,
                (o, h) => o.OnWaitingReboot(h));
            MapStateToHandler<IIncompatibleSoftwareScanningFailedHandler>(IncompatibleSoftwareState.IssFailed,
                (o, h) => o.OnFailed(h));

            IgnoreState(IncompatibleSoftwareState.IssUnknown);
            IgnoreState(IncompatibleSoftwareState.IssNotYetScanned);
            IgnoreState(IncompatibleSoftwareState.IssUnremovableSoftwareScaningRequired);
            IgnoreState(IncompatibleSoftwareState.IssNoSoftwareFound);
            IgnoreState(IncompatibleSoftwareState.IssCompleted);
            
            // This runs after every mapping and ignore call, so it sees the finished table.
            TraceMissedStates();
        }

        public void Dispose()
        {
        }

        public bool OnIncompatibleSoftwareStateChanged(IncompatibleSoftwareState state,
            IIncompatibleSoftwareControllerHandler handler)
        {
            // The base dispatcher's boolean result is returned unchanged to the native caller.
            return OnStateChanged(state, handler);
        }
    }
}
