/*
 * Wraps a native ticket refresher as IRefreshTicket through BaseProxy. Each explicit member throws
 * the NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class RefreshTicketProxy : BaseProxy, IRefreshTicket
    {
        internal unsafe RefreshTicketProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The IOperationResultCallback is never called, so its OnCompleted does not fire from this
        /// path.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IRefreshTicket.RefreshActiveLicenseTicket(global::NorveVia.Platform.NativeInterop.Eka.IOperationResultCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// IsTicketRefreshInProgress never reports false.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IRefreshTicket.IsTicketRefreshInProgress() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
