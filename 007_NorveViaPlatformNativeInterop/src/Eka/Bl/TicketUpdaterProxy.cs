/*
 * Exposes a native ticket updater as ITicketUpdater via BaseProxy. Both explicit members throw the
 * NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class TicketUpdaterProxy : BaseProxy, ITicketUpdater
    {
        internal unsafe TicketUpdaterProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ITicketUpdater.UpdateTicket() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// UpdateTicketAsync is not async, so it throws when called instead of returning a faulted
        /// Task, and it ignores isSystemRetry.
        /// </summary>
        global::System.Threading.Tasks.Task<global::NorveVia.Platform.NativeInterop.Eka.ResultCode> global::NorveVia.Platform.NativeInterop.Eka.Bl.ITicketUpdater.UpdateTicketAsync(bool @isSystemRetry) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
