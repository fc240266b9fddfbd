/*
 * Surfaces a native object as ITrialAvailabilityProvider through BaseProxy. Its single
 * asynchronous query throws the exception that NativeObjectCall.Absent() returns.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class TrialAvailabilityProviderProxy : BaseProxy, ITrialAvailabilityProvider
  {
    /// <summary>
    /// Hands both pointers to BaseProxy and nothing more.
    /// </summary>
    internal unsafe TrialAvailabilityProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// The throw comes first, so the caller's trialAvailability reference is left as it was
        /// passed in, the body never uses the callback, and cancellable is left unassigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ITrialAvailabilityProvider.GetTrialAvailabilityAsync(global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ITrialAvailabilityCallback @callback, ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicenseInfo> @trialAvailability, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
