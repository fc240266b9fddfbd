/*
 * Binds IIpmBriefStateProvider to a native object through BaseProxy. GetActualBriefState throws
 * the exception returned by NativeObjectCall.Absent(), so callers get neither a ResultCode nor the
 * out state value.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  internal partial class IpmBriefStateProviderProxy : BaseProxy, IIpmBriefStateProvider
  {
      internal unsafe IpmBriefStateProviderProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IIpmBriefStateProvider.GetActualBriefState(out global::NorveVia.Platform.NativeInterop.Eka.Bl.IpmBriefState @state) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
