using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ui.SecureDesktop;

internal class PasswordKeeperProxy : BaseProxy, IPasswordKeeper
{
    /// <summary>
    /// Construction and disposal are handled entirely by BaseProxy.
    /// </summary>
    internal unsafe PasswordKeeperProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator)
    {
    }
}
