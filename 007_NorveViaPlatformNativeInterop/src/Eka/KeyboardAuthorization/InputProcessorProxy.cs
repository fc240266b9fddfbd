/*
 * Implements IInputProcessor on BaseProxy; its only member is a constructor that passes the native
 * object and service locator pointers to the base class.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization
{
  internal class InputProcessorProxy : BaseProxy, IInputProcessor
  {
    internal unsafe InputProcessorProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
