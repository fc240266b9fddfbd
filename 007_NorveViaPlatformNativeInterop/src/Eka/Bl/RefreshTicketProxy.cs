using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Thin proxy binding IRefreshTicket to a native object via BaseProxy.
    /// </summary>
    internal class RefreshTicketProxy : BaseProxy, IRefreshTicket
    {
        internal unsafe RefreshTicketProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
    }
}
