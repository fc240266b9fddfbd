/*
 * Binds IKfaLicenseTransform to a native object through BaseProxy. Both the check method and the
 * clear method throw the exception returned by NativeObjectCall.Absent(), so neither gives the
 * caller a bool result.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing
{
  internal partial class KfaLicenseTransformProxy : BaseProxy, IKfaLicenseTransform
  {
      internal unsafe KfaLicenseTransformProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing.IKfaLicenseTransform.IsFreeTransformNeeded() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Kfa.Licensing.IKfaLicenseTransform.ClearFreeTransformNeeded() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
