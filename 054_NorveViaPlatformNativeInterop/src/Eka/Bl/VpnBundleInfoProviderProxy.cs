/*
 * Exposes a native object and its service locator as a managed IVpnBundleInfoProvider, passing
 * both to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  /// <inheritdoc/>
  internal class VpnBundleInfoProviderProxy : BaseProxy, IVpnBundleInfoProvider
  {
    internal unsafe VpnBundleInfoProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }

    // Native calls: the product's object model is not here (as the neighbouring proxies).
    global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IVpnBundleInfoProvider.ReadBundleType(out global::NorveVia.Platform.NativeInterop.Eka.Bl.VpnBundleProductType bundle) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    /// <summary>
    /// IsLightFrwSupported, like ReadBundleType above, is an explicit member that throws the
    /// NativeObjectCall.Absent() exception. Neither the bool nor the out bundle value ever reaches
    /// the caller.
    /// </summary>
    bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IVpnBundleInfoProvider.IsLightFrwSupported() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
