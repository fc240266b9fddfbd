/*
 * Exposes a native object as IKdoStatusTracker via BaseProxy, with getters for the feature status
 * and the port status. The port getter uses the same KdoPortStatus type that KdoStatusEvents
 * passes to its port handlers. Both getters throw the exception from NativeObjectCall.Absent(), so
 * their out status is never assigned.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater
{
    using NorveVia.Platform.NativeInterop.Common;

    unsafe internal class KdoStatusTrackerProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IKdoStatusTracker
    {
        internal KdoStatusTrackerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator): base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.IKdoStatusTracker.GetFeatureStatus(out global::NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.KdoFeatureStatus @status) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.IKdoStatusTracker.GetPortStatus(out global::NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.KdoPortStatus @status) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
