/*
 * Backs a price display by running a caller-supplied query against a lazily created
 * OfferPricesService and copying the first offer of the first product into bindable properties.
 * IsPriceLoading is true while a load runs, and IsPriceLoaded reports whether an offer was found.
 * Failures are traced rather than thrown to the caller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.OfferPrices.Models;
using NorveVia.Kis.UI.OfferPrices.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
using NorveVia.UI.Framework.Mvvm;
using static NorveVia.UI.Framework.Guards.Guard;
using static NorveVia.UI.Framework.Log.ComponentTracer;

namespace NorveVia.Kis.UI.OfferPrices.ViewModels;

public sealed class OfferPricesViewModel : BaseViewModel
{
    /// <summary>
    /// Divisor that turns a percentage into a fraction before it is exposed as DiscountPercentage.
    /// </summary>
    private const double PercentageToFraction = 100d;

    private bool _isPriceLoaded;
    private bool _isPriceLoading;
    private string? _offerId;
    private string? _siteId;
    private string? _formatPriceStriked;
    private TermType? _termPeriod;
    private string? _formatPrice;
    private double? _discountPercentage;
    private uint? _deviceQuantity;
    private bool? _haveDiscount;
    /// <summary>
    /// Kept lazy and handed to the load action, so the service is only created if an action reads
    /// Value.
    /// </summary>
    private readonly Lazy<OfferPricesService> _offerPricesService;

    public OfferPricesViewModel(Lazy<OfferPricesService> offerPricesService)
    {
        _offerPricesService = EnsureArgumentIsNotNull(offerPricesService);
    }

    public string? OfferId
    {
        get => _offerId;
        private set => SetProperty(ref _offerId, value);
    }

    public string? SiteId
    {
        get => _siteId;
        private set => SetProperty(ref _siteId, value);
    }

    public bool IsPriceLoaded
    {
        get => _isPriceLoaded;
        private set => SetProperty(ref _isPriceLoaded, value);
    }

    public bool IsPriceLoading
    {
        get => _isPriceLoading;
        private set => SetProperty(ref _isPriceLoading, value);
    }

    public string? FormatPriceStriked
    {
        get => _formatPriceStriked;
        private set => SetProperty(ref _formatPriceStriked, value);
    }

    public TermType? TermPeriod
    {
        get => _termPeriod;
        private set => SetProperty(ref _termPeriod, value);
    }

    public string? FormatPrice
    {
        get => _formatPrice;
        private set => SetProperty(ref _formatPrice, value);
    }

    public double? DiscountPercentage
    {
        get => _discountPercentage;
        private set => SetProperty(ref _discountPercentage, value);
    }

    public uint? DeviceQuantity
    {
        get => _deviceQuantity;
        private set => SetProperty(ref _deviceQuantity, value);
    }

    public bool? HaveDiscount
    {
        get => _haveDiscount;
        private set => SetProperty(ref _haveDiscount, value);
    }

    /// <summary>
    /// Runs on a thread-pool task that is not returned, so the call returns at once and callers
    /// learn the outcome only through IsPriceLoading and IsPriceLoaded change notifications.
    /// </summary>
    public void LoadOfferPrices(Func<Lazy<OfferPricesService>, Task<ProductModel[]>> action)
    {
        Task.Run(async () =>
        {
            try
            {
                Tracer.TraceInformation("Starting of price loading");

                IsPriceLoaded = false;
                IsPriceLoading = true;

                var products = await action(_offerPricesService);
                // Only the first offer of the first product is shown, and an empty array at either
                // level yields null.
                var offer = products.FirstOrDefault()?.Offers.FirstOrDefault();
                if (offer != null)
                {
                    OfferId = offer.Id;
                    SiteId = offer.SiteId;
                    
                    FormatPriceStriked = offer.FormatPriceStriked;
                    FormatPrice = offer.FormatPrice;
                    // The offer's percentage is scaled to a fraction, so 25 becomes 0.25.
                    DiscountPercentage = offer.DiscountPercentage / PercentageToFraction;
                    DeviceQuantity = offer.Quantity;
                    TermPeriod = offer.TermPeriod;
                    // HaveDiscount takes the batch-level DiscountAllowed flag here, not the
                    // per-price discount flag.
                    HaveDiscount = offer.DiscountAllowed;
                }

                // When no offer is found, the previous values are left in place, but IsPriceLoaded
                // becomes false.
                IsPriceLoaded = offer != null;
            }
            catch (Exception e)
            {
                // Any exception, including a cancelled action, ends here. Only its message is
                // traced, and the previous price values are left unchanged.
                Tracer.TraceInformation($"Loading the price failed with an error: {e.Message}");
                IsPriceLoaded = false;
            }
            finally
            {
                Tracer.TraceInformation("Price loaded was completed");
                // Set in finally so the loading flag is cleared on success, on an empty result and
                // on failure.
                IsPriceLoading = false;
            }
        });
    }
}
