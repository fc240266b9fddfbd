/*
 * Creates standalone-product view models on demand from a requested type. The constructor stores
 * three injected creation delegates. CreateStandaloneProduct matches the type against the three
 * view model types and invokes the matching delegate, so each call returns whatever that delegate
 * produces.
 */
using System;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts;
using NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Behaviors;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.Services;

public sealed class StandaloneProductsFactory
{
	private readonly Func<WhoCallsStandaloneProductViewModel> _whoCallsStandaloneProductViewModelFactory;
	private readonly Func<ZalsalioStandaloneProductViewModel> _zalsalioStandaloneProductViewModelFactory;
	private readonly Func<VpnStandaloneProductViewModel> _vpnStandaloneProductViewModelFactory;

	public StandaloneProductsFactory(
		Func<WhoCallsStandaloneProductViewModel> whoCallsStandaloneProductViewModelFactory,
		Func<ZalsalioStandaloneProductViewModel> zalsalioStandaloneProductViewModelFactory,
		Func<VpnStandaloneProductViewModel> vpnStandaloneProductViewModelFactory)
	{
		_whoCallsStandaloneProductViewModelFactory = Guard.EnsureArgumentIsNotNull(whoCallsStandaloneProductViewModelFactory);
		_zalsalioStandaloneProductViewModelFactory = Guard.EnsureArgumentIsNotNull(zalsalioStandaloneProductViewModelFactory);
		_vpnStandaloneProductViewModelFactory = Guard.EnsureArgumentIsNotNull(vpnStandaloneProductViewModelFactory);
	}

	/// <summary>
	/// The result is typed as IStandaloneProductBehavior, so callers reach the view model only
	/// through that interface.
	/// </summary>
	public IStandaloneProductBehavior CreateStandaloneProduct(Type productType)
	{
		// Matching is by exact type equality. A subclass of one of these view model types, or a
		// null productType, reaches the default arm and throws UnexpectedValueException.
		return productType switch
		{
			var t when t == typeof(ZalsalioStandaloneProductViewModel) => _zalsalioStandaloneProductViewModelFactory(),
			var t when t == typeof(VpnStandaloneProductViewModel) => _vpnStandaloneProductViewModelFactory(),
			var t when t == typeof(WhoCallsStandaloneProductViewModel) => _whoCallsStandaloneProductViewModelFactory(),
			_ => throw new UnexpectedValueException(productType)
		};
	}
}
