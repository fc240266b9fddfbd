/*
 * Passes the native object and service locator pointers to BaseProxy and implements every
 * IDriveHealthMonitor member explicitly, so the members are reachable only through an interface
 * reference.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor
{
    internal class DriveHealthMonitorProxy : BaseProxy, IDriveHealthMonitor
    {
        internal unsafe DriveHealthMonitorProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// None of these members returns normally: each throws the exception produced by
        /// NativeObjectCall.Absent(), so callers of the ResultCode methods never receive a code and
        /// their out parameters are never assigned.
        /// </summary>
        global::System.Collections.Generic.IList<DriveHealthHistoryItem> IDriveHealthMonitor.GetDriveHealthHistory(string id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode IDriveHealthMonitor.GetAllDrives(out global::System.Collections.Generic.IList<DriveHealthInformation> drives) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode IDriveHealthMonitor.GetDriveInformation(string id, out DriveCommonInformation driveInformation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        ResultCode IDriveHealthMonitor.GetDriveSmartStatus(string id, out DriveSmartInformation smartInformation) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IDriveHealthMonitor.CancelSmartStatusRequest(string id) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        bool IDriveHealthMonitor.HasPerformedScheduledScan() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        DriveCacheState IDriveHealthMonitor.GetDriveCacheState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// Despite the Async name, this throws synchronously on the calling thread, as the other
        /// members do.
        /// </summary>
        bool IDriveHealthMonitor.UpdateDriveCacheAsync() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
