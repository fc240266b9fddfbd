/*
 * Binds a native object to IUcpPreinstalledCredentialsRegistration through BaseProxy. All four
 * members throw the exception from NativeObjectCall.Absent(), so callers get no ResultCode or
 * bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class UcpPreinstalledCredentialsRegistrationProxy : Details.BaseProxy, IUcpPreinstalledCredentialsRegistration
    {
        internal unsafe UcpPreinstalledCredentialsRegistrationProxy(NativeLayouts.IObject* @object,
                                                                    NativeLayouts.IServiceLocator*
                                                                        serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        ResultCode IUcpPreinstalledCredentialsRegistration.StartRegistration() => throw Details.NativeObjectCall.Absent();

        ResultCode IUcpPreinstalledCredentialsRegistration.DiscardRegistration(bool unregisterUcp) => throw Details.NativeObjectCall.Absent();

        bool IUcpPreinstalledCredentialsRegistration.IsRegistrationAvailable() => throw Details.NativeObjectCall.Absent();

        /// <summary>
        /// Because of the throw, the caller's accountId and isPreinstalled variables are not
        /// assigned by this call.
        /// </summary>
        ResultCode IUcpPreinstalledCredentialsRegistration.GetRegistrationAccountId(out string accountId, out bool isPreinstalled) => throw Details.NativeObjectCall.Absent();
    }
}
