/*
 * Proxy exposing a native object as IVpnConnectionController, with the object and locator pointers
 * handed to BaseProxy. All four explicit members throw the exception from
 * NativeObjectCall.Absent().
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    using NorveVia.Platform.NativeInterop.Eka.VpnClient;
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    internal class VpnConnectionControllerProxy : BaseProxy, IVpnConnectionController
    {
        internal unsafe VpnConnectionControllerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        ResultCode IVpnConnectionController.ConnectAsync(ConnectionSettings settings) => throw NativeObjectCall.Absent();

        /// <summary>
        /// Callers get an exception here, not a bool, and likewise no ConnectionInfo or
        /// StateExtraInformation from the next two members.
        /// </summary>
        bool IVpnConnectionController.Disconnect(DisconnectionSettings settings) => throw NativeObjectCall.Absent();

        ConnectionInfo IVpnConnectionController.GetConnectionInfo() => throw NativeObjectCall.Absent();

        NorveVia.Platform.NativeInterop.Eka.VpnClient.StateExtraInformation IVpnConnectionController.GetExtraInformation() => throw NativeObjectCall.Absent();
    }
}
