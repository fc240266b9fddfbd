/*
 * Binds a native object pointer and service locator to IIpmUserPreferencesPersistentStorage,
 * handing both unchanged to BaseProxy's constructor.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  internal class IpmUserPreferencesPersistentStorageProxy : BaseProxy, IIpmUserPreferencesPersistentStorage
  {
    internal unsafe IpmUserPreferencesPersistentStorageProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
