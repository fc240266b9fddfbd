/*
 * Proxy class for IUpdatableSettingsUpdateTransaction that adds no members of its own; its
 * constructor passes the native object and service locator to BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary;

internal class UpdatableSettingsUpdateTransactionProxy : BaseProxy, IUpdatableSettingsUpdateTransaction
{
    internal unsafe UpdatableSettingsUpdateTransactionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator)
    {
    }
}
