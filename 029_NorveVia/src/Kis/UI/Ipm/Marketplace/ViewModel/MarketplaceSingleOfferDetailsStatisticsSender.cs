/*
 * Records user interactions with one marketplace product offer's details view as UI statistics
 * events. The offer, view model and factories are fixed at construction and never change. Each
 * Send method builds a payload from the offer's content id (parsed as a Guid), promo content id
 * and offer id, asks KisUiEventFactory for a click, HTML-content or image-gallery event, and
 * passes it straight to IUiEventSender. Every event is tagged UiStatisticsFeature.None. No call
 * order is needed between the methods.
 */
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Ipm.Common.View;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.Kis.UI.Ipm.Marketplace.ViewModel.Factories;
using System;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel
{
    public sealed class MarketplaceSingleOfferDetailsStatisticsSender : IMarketplaceOfferDetailsStatisticsSender
    {
        /// <summary>
        /// Typed as object because it is only passed on as the event source, either wrapped in
        /// CommandInfo or handed to the factory directly.
        /// </summary>
        private readonly object _viewModel;
        private readonly MarketplaceProductOffer _productOffer;

        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        private readonly MarketplaceUiDataEventFactory _uiEventDataFactory;

        public MarketplaceSingleOfferDetailsStatisticsSender(
            object viewModel,
            MarketplaceProductOffer offer,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            MarketplaceUiDataEventFactory uiEventDataFactory)
        {
            _viewModel = viewModel.EnsureArgumentIsNotNull();
            _productOffer = offer.EnsureArgumentIsNotNull();
            _uiEventFactory = uiEventFactory.EnsureArgumentIsNotNull();
            _uiEventSender = uiEventSender.EnsureArgumentIsNotNull();
            _uiEventDataFactory = uiEventDataFactory.EnsureArgumentIsNotNull();
        }

        /// <summary>
        /// Only this method goes through the data-event factory, so it alone sends markers, license
        /// data, the isNew string and the tracking id with the offer.
        /// </summary>
        public void SendCommandClicked(ICommand command, string commandName, ProductOfferMarkerParameters offerSpecialMarkers, ProductOfferLicenseParameters licenseParameters, string isNew, Guid trackingId)
        {
            var commandInfo = new CommandInfo(command, commandName, _viewModel);
            var uiEventData = _uiEventDataFactory.CreateOfferDetailsFullDataEvent(_productOffer, offerSpecialMarkers, licenseParameters, isNew, trackingId);
            var uiEvent = _uiEventFactory.CreateClickEvent(commandInfo, uiEventData, UiStatisticsFeature.None);

            _uiEventSender.Send(uiEvent);
        }

        public void SendHyperlinkClicked(ICommand command, string commandName)
        {
            var commandInfo = new CommandInfo(command, commandName, _viewModel);
            // Guid.Parse throws if ContentId is null or not a GUID string, so no event is built or
            // sent in that case; the same holds in every method that parses it.
            var offerData = new OfferIpmData
            {
                ContentID = Guid.Parse(_productOffer.ContentId),
                PromoContentID = _productOffer.PromoContentId,
                OfferId = _productOffer.OfferId,
            };
            var uiEvent = _uiEventFactory.CreateClickEvent(commandInfo, offerData, UiStatisticsFeature.None);

            _uiEventSender.Send(uiEvent);
        }

        public void SendCategoryClicked(ICommand command, string commandName, string category)
        {
            var commandInfo = new CommandInfo(command, commandName, _viewModel);
            // Same identifiers as the hyperlink payload, plus the clicked category name, which is
            // passed through unchecked.
            var categoryData = new ProductOfferCategoryData
            {
                ContentID = Guid.Parse(_productOffer.ContentId),
                PromoContentID = _productOffer.PromoContentId,
                OfferId = _productOffer.OfferId,
                ProductCategoryName = category,
            };
            var uiEvent = _uiEventFactory.CreateClickEvent(commandInfo, categoryData, UiStatisticsFeature.None);

            _uiEventSender.Send(uiEvent);
        }

        public void SendHtmlContentClicked(UrlOpenedEventArgs eventArgs)
        {
            // The opened URL comes from the event args rather than from a command, and the builder
            // appends the Hyperlink control type to the event.
            var uiEvent = _uiEventFactory.CreateHtmlContentClickEvent(
                _viewModel,
                eventArgs.OpenedUrl,
                Guid.Parse(_productOffer.ContentId),
                UiStatisticsFeature.None,
                builder => builder.AppendEnum(StatisticsControlType.Hyperlink)
            );

            _uiEventSender.Send(uiEvent);
        }

        /// <summary>
        /// imageNumber is forwarded as ItemNumber without a range check.
        /// </summary>
        public void SendSelectedImageChanged(int imageNumber)
        {
            var selectedOfferItemData = new SelectedOfferItemData
            {
                ContentID = Guid.Parse(_productOffer.ContentId),
                PromoContentID = _productOffer.PromoContentId,
                OfferId = _productOffer.OfferId,
                ItemNumber = imageNumber
            };

            var uiEvent = _uiEventFactory.CreateImageGalleryClickEvent(_viewModel, selectedOfferItemData, UiStatisticsFeature.None);
            _uiEventSender.Send(uiEvent);
        }
    }
}
