/*
 * Wraps a native object as ISideBySideProtectionSwitch through BaseProxy. The mode check, the
 * restriction check and the asynchronous mode change all throw the exception from
 * NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class SideBySideProtectionSwitchProxy : BaseProxy, ISideBySideProtectionSwitch
  {
    /// <summary>
    /// Passes the pointers to BaseProxy.
    /// </summary>
    internal unsafe SideBySideProtectionSwitchProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// The body never reads the sbsMode argument.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionSwitch.IsInSbsMode(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SideBySideMode @sbsMode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Callers get the throw rather than a restriction flag.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionSwitch.IsRestricted() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No ICancellable is returned, and the body neither stores nor calls the callback.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ICancellable global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionSwitch.SetSbsModeAsync(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SideBySideMode @sbsMode, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ISideBySideProtectionCallback @callback) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
