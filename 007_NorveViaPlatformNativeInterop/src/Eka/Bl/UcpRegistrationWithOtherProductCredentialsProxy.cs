/*
 * Binds a native object to IUcpRegistrationWithOtherProductCredentials through BaseProxy.
 * Starting, discarding and querying a registration each throw the exception from
 * NativeObjectCall.Absent(), so no ResultCode comes back.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class UcpRegistrationWithOtherProductCredentialsProxy : Details.BaseProxy, IUcpRegistrationWithOtherProductCredentials
    {
        internal unsafe UcpRegistrationWithOtherProductCredentialsProxy(NativeLayouts.IObject* @object,
                                                                        NativeLayouts.IServiceLocator*
                                                                            serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// accountId is not read, and a null or empty value ends the same way, with the throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode IUcpRegistrationWithOtherProductCredentials.StartRegistration(global::System.String accountId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode IUcpRegistrationWithOtherProductCredentials.DiscardRegistration(global::System.String accountId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The out accountId is left unassigned for the caller because the member throws.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode IUcpRegistrationWithOtherProductCredentials.GetAvailableRegistration(out global::System.String accountId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
