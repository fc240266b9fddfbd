using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;

namespace NorveVia.Ksde.UI.Services.PromotableVpnProvider;

/// <summary>
/// Data for a change of the promotable VPN provider.
/// </summary>
/// <param name="PromotableVpnProvider">Current VPN counter-party. If value is null, then VPN counter-party isn't set.</param>
/// <param name="PromotableVpnProviderSource">Source of the current VPN counter-party. If value is null, then VPN counter-party isn't set.</param>
public record VpnProviderChangedEventArgs(VpnProvider? PromotableVpnProvider, VpnProviderSource? PromotableVpnProviderSource);
