/*
 * Binds IHeuristicInfoProvider to a native object through BaseProxy. GetHeuristicInfo throws the
 * exception returned by NativeObjectCall.Absent() for any localization string, so neither the out
 * info list nor a ResultCode reaches the caller.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Sw
{
  internal partial class HeuristicInfoProviderProxy : BaseProxy, IHeuristicInfoProvider
  {
      internal unsafe HeuristicInfoProviderProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Sw.IHeuristicInfoProvider.GetHeuristicInfo(string @localization, out global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Sw.HeuristicGroupInfo> @info) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
