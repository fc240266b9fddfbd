/*
 * Presents a native object as ISideBySideProtectionCallback through BaseProxy. The completed,
 * cancelled and failed notifications all throw the exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class SideBySideProtectionCallbackProxy : BaseProxy, ISideBySideProtectionCallback
  {
    /// <summary>
    /// Forwards both pointers only.
    /// </summary>
    internal unsafe SideBySideProtectionCallbackProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// The body reads neither requestedMode nor hasIgnoredErrors; a caller reporting completion
        /// gets the throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionCallback.OnChangingSbsModeCompleted(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SideBySideMode @requestedMode, bool @hasIgnoredErrors) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Same for cancellation: the mode is not read.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionCallback.OnChangingSbsModeCancelled(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SideBySideMode @requestedMode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The body never reads the failure code, so the call throws for any value, zero included.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionCallback.OnChangingSbsModeFailed(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SideBySideMode @requestedMode, int @code) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
