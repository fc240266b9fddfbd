/*
 * Proxy type implementing IUpdatableSettingsUpdateTransaction. Its constructor only hands the
 * native object and service locator to BaseProxy.
 */
using eka;
using eka.types;



namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.Temporary
{
  internal partial class UpdatableSettingsUpdateTransactionProxy : Details.BaseProxy, IUpdatableSettingsUpdateTransaction
  {
    internal unsafe UpdatableSettingsUpdateTransactionProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
  }
}
