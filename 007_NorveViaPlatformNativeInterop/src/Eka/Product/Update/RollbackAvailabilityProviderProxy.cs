/*
 * Implements IRollbackAvailabilityProvider on BaseProxy, forwarding the pointers to the base
 * constructor.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Update
{
  internal class RollbackAvailabilityProviderProxy : BaseProxy, IRollbackAvailabilityProvider
  {
    internal unsafe RollbackAvailabilityProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// Throws the exception from NativeObjectCall.Absent(), so neither the bool result nor a
        /// written allowed value is produced.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Update.IRollbackAvailabilityProvider.IsRollbackAllowed(ref bool @allowed) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
