/*
 * Exposes a native object as IAggregatedSettingsApplier through BaseProxy. ApplySettings throws
 * the exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class AggregatedSettingsApplierProxy : BaseProxy, IAggregatedSettingsApplier
  {
    /// <summary>
    /// Only forwards the pointers.
    /// </summary>
    internal unsafe AggregatedSettingsApplierProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// The body reads neither the settings nor the modifier. operationController stays
        /// unassigned, so the caller has no IAsyncOperationController to wait on or cancel.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedSettingsApplier.ApplySettings(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings @settings, global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAggregatedSettingsModifier @modifier, out global::NorveVia.Platform.NativeInterop.Eka.IAsyncOperationController @operationController) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
