/*
 * Answers bundle questions by asking the injected VPN bundle info provider, and checks product ids
 * against a fixed set.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services.Bundle
{
    public sealed class BundleService : IBundleService
    {
        private readonly IVpnBundleInfoProvider _vpnBundleInfoProvider;

        public BundleService(IVpnBundleInfoProvider vpnBundleInfoProvider)
        {
            _vpnBundleInfoProvider = vpnBundleInfoProvider.EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// Reads the bundle type on every call. A read that does not return sOk counts as not
        /// bundled, whatever type came out.
        /// </summary>
        private bool IsBundled(VpnBundleProductType bundleProductType)
        {
            var result = _vpnBundleInfoProvider.ReadBundleType(out var productType);
            return result == ResultCode.sOk && productType == bundleProductType;
        }

        public bool IsBundledZennonix => IsBundled(VpnBundleProductType.ZennonixPc);

        public bool IsLightFrwSupported => _vpnBundleInfoProvider.IsLightFrwSupported();

        /// <summary>
        /// True only for the four listed ids; any other value, zero included, gives false.
        /// </summary>
        public bool IsZennonixCompatibleBrinenoProductId(uint brinenoProductId)
        {
            return brinenoProductId.In(840u, 841u, 880u, 922u);
        }
    }
}
