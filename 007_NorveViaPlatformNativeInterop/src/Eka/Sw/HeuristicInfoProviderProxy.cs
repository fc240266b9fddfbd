using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Sw
{
  internal partial class HeuristicInfoProviderProxy : BaseProxy, IHeuristicInfoProvider
  {
      /// <summary>
      /// Wraps a native object together with the service locator it came from.
      /// </summary>
      internal unsafe HeuristicInfoProviderProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

  }
}
