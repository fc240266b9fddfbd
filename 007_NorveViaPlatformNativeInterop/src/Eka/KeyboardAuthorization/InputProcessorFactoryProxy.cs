/*
 * Implements IInputProcessorFactory on BaseProxy; the constructor forwards the native object and
 * service locator pointers to the base class.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization
{
  internal class InputProcessorFactoryProxy : BaseProxy, IInputProcessorFactory
  {
    internal unsafe InputProcessorFactoryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// Throws the exception from NativeObjectCall.Absent() before a ResultCode exists, so the
        /// out processor stays unassigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IInputProcessorFactory.CreateInputProcessor(uint @authorizationId, global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IInputHandler @handler, out IInputProcessor @processor) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
