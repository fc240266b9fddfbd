/*
 * Binds IProductModeForceActivation to a native object through BaseProxy. Each of its three
 * explicit interface methods throws the exception returned by NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  internal partial class ProductModeForceActivationProxy : BaseProxy, IProductModeForceActivation
  {
      internal unsafe ProductModeForceActivationProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductModeForceActivation.ActivateMode(global::NorveVia.Platform.NativeInterop.Eka.Bl.ForcedProductMode @mode, uint @forDuration) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductModeForceActivation.StopForcingMode(global::NorveVia.Platform.NativeInterop.Eka.Bl.ForcedProductMode @mode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Because the method throws, deactivationTime never reaches the caller, and any ResultCode
        /// check placed after the call is not reached.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductModeForceActivation.IsModeForceActivated(global::NorveVia.Platform.NativeInterop.Eka.Bl.ForcedProductMode @mode, out global::System.DateTime @deactivationTime) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
