/*
 * Wraps a native object and service locator as an IIpmUserPreferences, handing both unchanged to
 * BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  internal class IpmUserPreferencesProxy : BaseProxy, IIpmUserPreferences
  {
    internal unsafe IpmUserPreferencesProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
