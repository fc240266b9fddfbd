/*
 * Presents an eka.IObject pointer as ISplitTunnelingSupportState, passing both native pointers to
 * BaseProxy.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services
{
    internal class SplitTunnelingSupportStateProxy : BaseProxy, ISplitTunnelingSupportState
    {
        internal unsafe SplitTunnelingSupportStateProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// This is reachable only through the interface; it throws the exception that
        /// NativeObjectCall.Absent() returns and never answers true or false.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.ISplitTunnelingSupportState.IsSupported() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
