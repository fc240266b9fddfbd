/*
 * Proxy class for IPasswordKeeper whose constructor passes the native object and service locator
 * to BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.SecureDesktop;

internal class PasswordKeeperProxy : BaseProxy, IPasswordKeeper
{
    internal unsafe PasswordKeeperProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// All four IPasswordKeeper members are implemented explicitly, so they are reachable only
        /// through the interface. Each throws the exception NativeObjectCall.Absent() returns
        /// without touching the wrapped object. The SecureString given to CheckPassword and
        /// CalculateHash is not read.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.SecureDesktop.IPasswordKeeper.IsVerifiedForSession() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        void global::NorveVia.Platform.NativeInterop.Eka.Ui.SecureDesktop.IPasswordKeeper.ResetVerifiedForSession() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.SecureDesktop.IPasswordKeeper.CheckPassword(global::System.Security.SecureString @password, bool @rememberForSession) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        string global::NorveVia.Platform.NativeInterop.Eka.Ui.SecureDesktop.IPasswordKeeper.CalculateHash(global::System.Security.SecureString @password) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
