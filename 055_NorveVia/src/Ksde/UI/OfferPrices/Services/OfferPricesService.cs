/*
 * Picks one purchase offer for the VPN product being promoted. The public GetBuyPricesAsync first
 * checks that purchase requests are allowed. It then chooses a catalog product whose registry tier
 * is "vpn" and whose tags name the promoted VPN provider, and fetches buy prices for that product
 * code. Each month or year option is turned into an OfferModel, and one model is chosen using the
 * rule the catalog's acquisition sets. Any step that finds nothing ends the chain with null.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Ksde.UI.OfferPrices.Models;
using NorveVia.Ksde.UI.Services.PromotableVpnProvider;
using NorveVia.UI.Core.OfferPrices.Services;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
using NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat;
using NorveVia.Platform.NativeInterop.Eka.Garratra.AcquisitionOffer.V2.ProductCat;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;

namespace NorveVia.Ksde.UI.OfferPrices.Services;

public sealed class OfferPricesService : BaseLogic
{
	private readonly OfferPricesProvider _offerPricesProvider;
	private readonly PromotableVpnProviderService _promotableVpnProviderService;
	private readonly ProductCatalogProvider _productCatalogProvider;

	public OfferPricesService(
		OfferPricesProvider offerPricesProvider,
		ProductCatalogProvider productCatalogProvider,
		PromotableVpnProviderService promotableVpnProviderService)
	{
		_offerPricesProvider = offerPricesProvider
			.EnsureArgumentIsNotNull(null, nameof(offerPricesProvider));
		_productCatalogProvider = productCatalogProvider
			.EnsureArgumentIsNotNull(null, nameof(productCatalogProvider));
		_promotableVpnProviderService = promotableVpnProviderService
			.EnsureArgumentIsNotNull(null, nameof(promotableVpnProviderService));
	}

	/// <summary>
	/// The result is null when purchase requests are not allowed, no catalog product matches, or
	/// the product has no provided month or year option.
	/// </summary>
	public async Task<OfferModel?> GetBuyPricesAsync()
	{
		if (!_offerPricesProvider.IsOfferRequestsAllowed(RequestKind.Purchase))
		{
			Tracer.TraceInformation("Price loading is not available");
			return null;
		}

		var productInfo = await GetProductByCatalogsAsync();
		if (productInfo is null)
		{
			return null;
		}

		var offers = await GetBuyPricesAsync(productInfo.Value.Product.ProductCode);
		if (offers.Length == 0)
		{
			return null;
		}

		return FindPriorityOffer(offers, productInfo.Value);
	}

	private async Task<(
		Product Product,
		RegistryRecord ProductRegistry,
		Acquisition Acquisition)?> GetProductByCatalogsAsync()
	{
		var catalogs = await _productCatalogProvider.GetProductCatalogAsync();

		// The join pairs each scheduled product with each registry record that has the same
		// product code. A product with no record is dropped, and a product with two records yields
		// two pairs. A tag that is not a VpnProvider name parses to null.
		var filteredCatalogs = catalogs.Acquisition.SaleSchedule.Products
			.Join(
				catalogs.ProductRegistry.Records,
				static product => product.ProductCode,
				static record => record.ProductCode,
				(product, record) => (
					Product: product,
					ProductRegistry: record,
					catalogs.Acquisition))
			.Where(static info =>
				string.Equals(info.ProductRegistry.Tier, "vpn", StringComparison.InvariantCultureIgnoreCase))
			.Where(info => info.Product.Tags.Any(
				tag => ParseVpnProvider(tag) == _promotableVpnProviderService.VpnProvider))
			.ToArray();

		if (filteredCatalogs.Length == 0)
		{
			return null;
		}

		// The lowest Weight wins, and on a tie MinBy keeps the first pair in join order.
		return filteredCatalogs.MinBy(static info => info.Product.Weight);
	}

	private async Task<OfferModel[]> GetBuyPricesAsync(params uint[] productCodes)
	{
		var response = await _offerPricesProvider.GetBuyPricesAsync(
			productCodes: productCodes,
			null,
			null,
			null,
			null,
			null,
			null);

		// Offers that are not provided are skipped, and of the rest only options with a Month or
		// Year term are kept, flattened into one array.
		return response.Offers
			.Where(static offer => offer.IsProvided)
			.SelectMany(offer => offer.Options
			.Where(static option => option.TermType.In(TermType.Month, TermType.Year))
			.Select(option =>
			{
				// Only the first price entry of each option is used; the other entries are
				// ignored.
				var price = option.Prices.First();

				return new OfferModel
				{
					Id = option.Id,
					ProductCode = offer.ProductCode,
					Sku = option.Sku,
					TermPeriod = option.TermType,
					TermDuration = option.TermDuration,
					SiteId = response.SiteId,

					Quantity = option.Quantity,
					Token = price.Token,
					FormatPriceRenewal = OfferPricesFormatter.FormatPrice(
						price.PriceRenewal,
						response.DisplayRules),
					FormatPriceStriked = OfferPricesFormatter.FormatPrice(
						price.PriceStriked,
						response.DisplayRules),
					FormatPrice = OfferPricesFormatter.FormatPrice(
						price.PriceProperty,
						response.DisplayRules),
					PriceRenewal = price.PriceRenewal,
					PriceStriked = price.PriceStriked,
					Price = price.PriceProperty,
					DiscountAllowed = response.DisplayRules.DiscountAllowed &&
						price.DiscountPercentage != 0,
					DiscountPercentage = price.DiscountPercentage
				};
			}))
			.ToArray();
	}

	private OfferModel? FindPriorityOffer(
		OfferModel[] offers,
		(
			Product Product,
			RegistryRecord ProductRegistry,
			Acquisition Acquisition) productInfo)
	{
		// MinimalPrice compares cost per month. For example, a 1-year option at 60 gives 60 / 1 /
		// 12 = 5 and a 1-month option at 7 gives 7, so the yearly option wins.
		if (productInfo.Acquisition.SaleItemsPriority == SaleItemsPriority.MinimalPrice)
		{
			return offers.MinBy(static offer => offer.TermPeriod switch
			{
				TermType.Year => offer.Price / offer.TermDuration / 12d,
				TermType.Month => offer.Price / offer.TermDuration,
				_ => offer.Price
			});
		}

		// Otherwise only offers whose term type, duration and quantity all appear in the product's
		// registry survive. The tuple compares term weight first and uses quantity weight only to
		// break ties. The result is null when nothing survives.
		return offers
			.Join(
				productInfo.ProductRegistry.Terms,
				static offer => new { offer.TermPeriod, offer.TermDuration },
				static term => new { TermPeriod = term.Type, TermDuration = term.Duration },
				static (offer, term) => new { Offer = offer, Term = term })
			.Join(
				productInfo.ProductRegistry.Quantities,
				static info => info.Offer.Quantity,
				static quantity => quantity.Count,
				static (info, quantity) => new { info.Offer, info.Term, Quantity = quantity })
			.MinBy(static info => (info.Term.Weight, info.Quantity.Weight))?.Offer;
	}

	/// <summary>
	/// Parsing ignores case, so "NordVpn" and "nordvpn" give the same value. Any text that does not
	/// parse gives null rather than an exception.
	/// </summary>
	internal static VpnProvider? ParseVpnProvider(string externalPartner)
	{
		if (Enum.TryParse<VpnProvider>(externalPartner, ignoreCase: true, out var vpnProvider))
		{
			return vpnProvider;
		}
			
		return null;
	}
}
