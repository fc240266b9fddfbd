/*
 * A view model that decides on navigation whether buy prices may be shown and, if so, loads one
 * offer in the background and copies its fields into bindable properties. OnNavigatedTo first runs
 * the synchronous IsPriceAvaliable gate, then starts a task that awaits OfferPricesService. A
 * non-null offer sets IsPriceLoaded, while a null offer or any exception sets IsPriceFailed
 * instead. OnNavigatedFrom and BuildOptions do nothing.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Ksde.UI.OfferPrices.Services;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Mvvm.Commands;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.OfferPrices.Models;

namespace NorveVia.Ksde.UI.OfferPrices.ViewModel;

public sealed class OfferPricesViewModel : BaseViewModel, INavigationAware
{
    public OfferPricesViewModel(ISubscriptionUrlProvider subscriptionUrlProvider, OfferPricesService offerPricesService,
        SellingButtonsVisibilityService sellingButtonsVisibilityService, LicenseStateService licenseStateService)
    {
        _subscriptionUrlProvider = subscriptionUrlProvider
            .EnsureArgumentIsNotNull(nameof(subscriptionUrlProvider));
        _offerPricesService = offerPricesService
            .EnsureArgumentIsNotNull(nameof(offerPricesService));
        _sellingButtonsVisibilityService = sellingButtonsVisibilityService
            .EnsureArgumentIsNotNull(nameof(sellingButtonsVisibilityService));
        _licenseStateService = licenseStateService
            .EnsureArgumentIsNotNull(nameof(licenseStateService));
    }
    
    /// <summary>
    /// Both flags start false and are only set inside the background task of OnNavigatedTo, so a
    /// view sees neither while loading is still running.
    /// </summary>
    private bool _isPriceLoaded;
    private bool _isPriceFailed;

    private string? _offerId;
    private string? _siteId;
    private string? _formatPriceStriked;
    private TermType? _termPeriod;
    private string? _formatPrice;
    private double? _discountPercentage;
    private uint? _deviceQuantity;
    private bool? _haveDiscount;

    private readonly OfferPricesService _offerPricesService;
    private readonly ISubscriptionUrlProvider _subscriptionUrlProvider;
    private readonly SellingButtonsVisibilityService _sellingButtonsVisibilityService;
    private readonly LicenseStateService _licenseStateService;

    /// <summary>
    /// These are the only license states for which IsPriceAvaliable lets prices load.
    /// </summary>
    private readonly LicenseState[] _licenseStates = [LicenseState.FreeLicense, LicenseState.NoLicense];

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

    public bool IsPriceFailed
    {
        get => _isPriceFailed;
        private set => SetProperty(ref _isPriceFailed, value);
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
        // The callback raises a change for IsDeviceCountVisible, because that property is computed
        // from DeviceQuantity and has no setter to raise it.
        private set => SetProperty(ref _deviceQuantity, value, () => RaisePropertyChanged(nameof(IsDeviceCountVisible)));
    }

    public bool? HaveDiscount
    {
        get => _haveDiscount;
        private set => SetProperty(ref _haveDiscount, value);
    }

    /// <summary>
    /// The lifted comparison is false for null, so a missing quantity hides the count just like 0,
    /// while a quantity of 3 shows it.
    /// </summary>
    public bool IsDeviceCountVisible => DeviceQuantity >= 1;

    public void OnNavigatedTo(NavigationContext context)
    {
        Tracer.TraceInformation("Starting of price loading");
        // The gate runs on the caller's thread before any task starts, so a rejected navigation
        // only logs and leaves every property untouched.
        if (!IsPriceAvaliable()) return;
        // The task is discarded, so OnNavigatedTo returns at once, and the property setters below
        // run on a thread-pool thread.
        _ = Task.Run(async () =>
        {
            try
            {
                OfferModel offer = await _offerPricesService.GetBuyPricesAsync();
                if (offer !=null)
                {
                    OfferId = offer.Id;
                    SiteId = offer.SiteId;
                    FormatPriceStriked = offer.FormatPriceStriked;
                    FormatPrice = offer.FormatPrice;
                    // For example, an offer value of 25 becomes 0.25. A null value stays null
                    // through the lifted division.
                    DiscountPercentage = offer.DiscountPercentage / 100D; // currentpercent is fraction in %
                    DeviceQuantity = offer.Quantity;
                    TermPeriod = offer.TermPeriod;
                    HaveDiscount = offer.DiscountAllowed;
                }
                else
                {
                    IsPriceFailed = true;
                }
                // This is set only after all offer fields are assigned, so a view that reacts to
                // it already sees the filled values. A null offer leaves it false.
                IsPriceLoaded = offer != null;
            }
            catch
            {
                // Any exception, including one from GetBuyPricesAsync, is swallowed here.
                // IsPriceLoaded keeps its previous value, and some fields may already hold values
                // from the offer.
                IsPriceFailed = true;
            }
        });
    }

    public void OnNavigatedFrom(NavigationContext context)
    {
    }

    public void BuildOptions(NavigationOptionsBuilder builder)
    {
    }

    /// <summary>
    /// Check if the price calculate is available
    /// </summary>
    /// <returns>true if the price calculate is available</returns>
    private bool IsPriceAvaliable()
    {
        // The checks run in a fixed order: campaign first, then whether the buy buttons are
        // manageable, then the license state. The first failure logs its reason and stops the
        // later checks.
        if (_subscriptionUrlProvider.IsIpmCampaignExists(PurchaseUrl.NotSpecified))
        {
            Tracer.TraceInformation("The IPM company has been found. Offers are not being loaded.");
            return false;
        }
        BaseLicenseType licenseType = _licenseStateService.LicenseType;
        if (!_sellingButtonsVisibilityService.ShouldShowManageableBuyButtons(licenseType))
        {
            Tracer.TraceInformation("Price can't be loaded cause the license can't be managed.");
            return false;
        }
        // For example, a state other than FreeLicense or NoLicense is rejected here, even when the
        // buy buttons are manageable.
        if (licenseType.LicenseState.NotIn(_licenseStates))
        {
            Tracer.TraceInformation($"License status {licenseType.LicenseState} is not suitable for loading prices");
            return false;
        }
        return true;
    }
}
