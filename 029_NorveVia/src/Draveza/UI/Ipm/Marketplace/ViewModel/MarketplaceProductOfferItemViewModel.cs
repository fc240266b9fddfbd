/*
 * Backs the detail view of one marketplace offer. The constructor reads a MarketplaceProductOffer
 * once. It copies the icon, gallery images and categories, applies the optional popup,
 * system-requirements and agreements sections when they are present, and wires four commands. Most
 * text properties read straight through to the offer, and each is paired with a Has... flag that
 * is false for blank text. Each command opens its URL through MarketplaceUrlHandler with the
 * shared tracking id and reports the click through a statistics sender created for this instance.
 * Gallery selection changes and link clicks inside the HTML details are reported through the same
 * sender.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using NorveVia.Kis.UI.Ipm.Common.ViewModel;
using NorveVia.Kis.UI.Ipm.Marketplace.ViewModel.Factories;
using NorveVia.Kis.UI.Ipm.Marketplace.View;
using NorveVia.Kis.UI.Ipm.Common.Services.Factories;
using NorveVia.Kis.UI.Services.Marketplace;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Platform.Ipm.Common.View;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel
{
    [UiEventStatisticsAttribute(Send = Send.EventOnly)]
    public sealed class MarketplaceProductOfferItemViewModel : BaseViewModel
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Marketplace");
        private ImageSource _selectedImage;
        /// <summary>
        /// Null unless the offer carries a system-requirements section. It is set only in the
        /// constructor and read when SystemRequirementsCommand executes.
        /// </summary>
        private string _requirementsLink;
        /// <summary>
        /// Null unless the offer carries an agreements section. It is set only in the constructor
        /// and read when LicenseAgreementsCommand executes.
        /// </summary>
        private string _agreementsLink;
        private readonly MarketplaceProductOffer _productOffer;
        private readonly Guid _trackingId;
        private readonly ProductOfferMarkerParameters _offerSpecialMarkers;
        private readonly ProductOfferLicenseParameters _licenseParams;
        private readonly IMarketplaceOfferDetailsStatisticsSender _statisticsSender;
        private readonly IValidatorBuilder<UrlValidationError> _urlValidator;
        private readonly MarketplaceUrlHandler _urlHandler;

        public MarketplaceProductOfferItemViewModel(
            bool isNestedOffer,
            MarketplaceProductOffer productOffer,
            ViewNavigator viewNavigator,
            MarketplaceUrlHandler urlHandler,
            HtmlContentViewModelFactory htmlContentViewModelFactory,
            MarketplaceOfferDetailsStatisticsFactory offerDetailsStatisticsFactory,
            Guid trackingId,
            ProductOfferLicenseParameters licenseParameters,
            ProductOfferMarkerParameters specialMarkerParameters,
            ValidatorsFactory validatorsFactory)
        {
            // These three arguments are used only inside the constructor and are not stored, so a
            // plain null check is enough.
            Guard.ArgumentIsNotNull(htmlContentViewModelFactory, nameof(htmlContentViewModelFactory));
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(offerDetailsStatisticsFactory, nameof(offerDetailsStatisticsFactory));

            _productOffer = Guard.EnsureArgumentIsNotNull(productOffer, nameof(productOffer));
            _urlHandler = Guard.EnsureArgumentIsNotNull(urlHandler, nameof(urlHandler));
            _licenseParams = Guard.EnsureArgumentIsNotNull(licenseParameters, nameof(licenseParameters));
            _offerSpecialMarkers = Guard.EnsureArgumentIsNotNull(specialMarkerParameters, nameof(specialMarkerParameters));
            // One URL validator is built here and reused for the more-info can-execute check and
            // for the system-requirements and agreements flags.
            _urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory)).Url();
            _trackingId = trackingId;
            ProductIcon = ImageProvider.GetImage(_productOffer.ProductIconUri);
            // Returns the gallery images together with a flag telling whether they are high
            // resolution.
            var imagesInfo = ProductOfferUtils.GetImagesForGallery(productOffer);
            MarketingImages = imagesInfo.Images;
            IsHighResImage = imagesInfo.IsHighRes;
            // Assigned through the field rather than the property so that the default selection
            // sends no statistics. It is null when the gallery is empty.
            _selectedImage = MarketingImages.FirstOrDefault();
            // The sender is told whether this is a standalone offer, which is the negation of
            // isNestedOffer. IsSingleOffer on the next lines uses the same negation.
            _statisticsSender = offerDetailsStatisticsFactory.Create(this, productOffer, !isNestedOffer);
            OfferId = _productOffer.OfferId;
            IsSingleOffer = !isNestedOffer;
            // Select is deferred, so each enumeration of ProductCategories builds new
            // ProductCategory objects from the offer's current list.
            ProductCategories = _productOffer.ProductCategories.Select(el => new ProductCategory(el, ProductCategoryType.Default));
            // The title starts as the product description. It is replaced by the popup title when
            // the offer has a popup.
            Title = productOffer.ProductDescription;
            // The handler runs only when the popup is present. Without one, Details stays null and
            // HasDetails is false.
            productOffer.ProductPopup.Do(info => ApplyProductDescriptionInfo(info, htmlContentViewModelFactory));

            // The command can execute only while the details URL validates as Ok. After the URL
            // opens, the click is reported with the marker and license data and the
            // IsNewForStatistics text.
            MoreInfoCommand = new NavigateExternalCommand(() =>
                {
                    _urlHandler.OpenUrl(productOffer.ProductDetailsUrl, _trackingId);
                    _statisticsSender.SendCommandClicked(MoreInfoCommand, nameof(MoreInfoCommand), _offerSpecialMarkers, _licenseParams, IsNewForStatistics, _trackingId);
                },
                () => _urlValidator.Validate(productOffer.ProductDetailsUrl) == UrlValidationError.Ok);

            _productOffer.SystemRequirements.Do(ApplySystemRequirementsButtonInfo);
            // No can-execute condition is passed here. HasSystemRequirements holds the link and
            // title check for this section.
            SystemRequirementsCommand = new NavigateExternalCommand(() =>
            {
                _urlHandler.OpenUrl(_requirementsLink, _trackingId);
                _statisticsSender.SendHyperlinkClicked(SystemRequirementsCommand, nameof(SystemRequirementsCommand));
            });

            _productOffer.Agreements.Do(ApplyLicenseAgreementsButtonInfo);
            LicenseAgreementsCommand = new NavigateExternalCommand(() =>
            {
                _urlHandler.OpenUrl(_agreementsLink, _trackingId);
                _statisticsSender.SendHyperlinkClicked(LicenseAgreementsCommand, nameof(LicenseAgreementsCommand));
            });

            // Reports the chosen category to statistics, then navigates to the marketplace view
            // with that category.
            ShowOffersWithCategoryCommand = new DelegateCommand<ProductCategory>(category =>
            {
                _statisticsSender.SendCategoryClicked(ShowOffersWithCategoryCommand, nameof(ShowOffersWithCategoryCommand), category.Category);
                viewNavigator.ShowMarketplace(category);
            });
        }

        public ImageSource ProductIcon { get; }
        public ObservableCollection<ImageSource> MarketingImages { get; }
        public bool IsHighResImage { get; }

        public ImageSource SelectedImage
        {
            get => _selectedImage;
            // The callback passes the field, which holds the new image once SetProperty has stored
            // it.
            set => this.SetProperty(ref _selectedImage, value, () => SendSelectedImageChangedStatistics(_selectedImage));
        }

        public string OfferId { get; }
        public bool IsSingleOffer { get; }
        public string Title { get; private set; }

        public HtmlContentViewModel Details { get; private set; }
        public bool HasDetails => Details != null;

        public string ProductName => _productOffer.ProductName;
        public string ProductSubtitle => _productOffer.ProductSubtitle;
        public bool HasProductSubtitle => ProductSubtitle.IsNotNullOrWhiteSpace();

        /// <summary>
        /// Example: with a subtitle and a license term but no license object, the divider after the
        /// subtitle shows and the divider after the term does not.
        /// </summary>
        public bool HasDividerAfterProductSubtitle => HasProductSubtitle && (HasLicenseTerm || HasLicenseObject);
        public bool HasDividerAfterLicenseTerm => HasLicenseTerm && HasLicenseObject;

        public string LicenseTerm => _productOffer.DefaultLicenseTerm;
        public bool HasLicenseTerm => LicenseTerm.IsNotNullOrWhiteSpace();

        public string LicenseObject => _productOffer.DefaultLicenseObject;
        public bool HasLicenseObject => LicenseObject.IsNotNullOrWhiteSpace();

        public string SystemRequirementsTitle { get; private set; }
        public bool HasSystemRequirements { get; private set; }

        public string RegistrationDisclaimer => _productOffer.RegistrationDisclaimer;
        public bool HasRegistrationDisclaimer => RegistrationDisclaimer.IsNotNullOrWhiteSpace();

        public string RegionalRestrictionsDisclaimer => _productOffer.RegionalRestrictionsDisclaimer;
        public bool HasRegionalRestrictionsDisclaimer => RegionalRestrictionsDisclaimer.IsNotNullOrWhiteSpace();

        /// <summary>
        /// Unknown entries are dropped. A null list stays null, and HasOsCompatibilityList then
        /// falls back to false through ?? false.
        /// </summary>
        public System.Collections.Generic.IEnumerable<OfferCompatibleOs> ProductOsCompatibility => _productOffer.OsCompatibilityList?.Where(os => os != OfferCompatibleOs.Unknown);
        public bool HasOsCompatibilityList => ProductOsCompatibility?.Any() ?? false;

        public System.Collections.Generic.IEnumerable<ProductCategory> ProductCategories { get; }
        public bool HasProductCategories => ProductCategories?.Any() ?? false;

        public string ProductManufacturer => _productOffer.ProductManufacturer;
        public bool HasProductManufacturer => ProductManufacturer.IsNotNullOrWhiteSpace();

        public string PurchaseCustomTitle => _productOffer.PurchaseButtonTitle;

        public string LicenseAgreementsTitle { get; private set; }
        public bool HasLicenseAgreements { get; private set; }

        public ICommand MoreInfoCommand { get; }
        public ICommand ShowOffersWithCategoryCommand { get; }
        public ICommand LicenseAgreementsCommand { get; }
        public ICommand SystemRequirementsCommand { get; }

        /// <summary>
        /// Promoted offers report "not applicable". Other offers report bool.ToString of IsNew,
        /// that is "True" or "False".
        /// </summary>
        private string IsNewForStatistics => _offerSpecialMarkers.IsPromoted ? "not applicable" : _offerSpecialMarkers.IsNew.ToString();

        /// <summary>
        /// Overrides the title set from the description. It also subscribes to link clicks inside
        /// the HTML content so that each click is forwarded to statistics.
        /// </summary>
        private void ApplyProductDescriptionInfo(MarketplaceProductPopup info, HtmlContentViewModelFactory htmlContentVmFactory)
        {
            Title = info.Title;
            Details = htmlContentVmFactory.Create(info);
            Details.UrlClickedEvent += (sender, args) =>
            {
                _statisticsSender.SendHtmlContentClicked(args);
            };
        }

        private void ApplySystemRequirementsButtonInfo(MarketplaceProductSystemRequirements requirements)
        {
            _requirementsLink = requirements.Link;
            SystemRequirementsTitle = requirements.ButtonTitle;
            // The button is offered only when both the link validates as Ok and the title is not
            // blank. A valid link with an empty title gives false.
            HasSystemRequirements = _urlValidator.Validate(_requirementsLink) == UrlValidationError.Ok && SystemRequirementsTitle.IsNotNullOrWhiteSpace();
        }

        private void ApplyLicenseAgreementsButtonInfo(MarketplaceProductAgreements agreements)
        {
            _agreementsLink = agreements.Link;
            LicenseAgreementsTitle = agreements.ButtonTitle;
            // Uses the same two-part rule as system requirements: a valid URL and a non-blank
            // title.
            HasLicenseAgreements = _urlValidator.Validate(_agreementsLink) == UrlValidationError.Ok && LicenseAgreementsTitle.IsNotNullOrWhiteSpace();
        }

        private void SendSelectedImageChangedStatistics(ImageSource image)
        {
            // Clearing the selection sends nothing.
            if (image == null)
                return;

            // IndexOf gives -1 if the image is not in the gallery.
            var currentImageIndex = MarketingImages.IndexOf(image);
            _statisticsSender.SendSelectedImageChanged(currentImageIndex);
        }
    }
}
