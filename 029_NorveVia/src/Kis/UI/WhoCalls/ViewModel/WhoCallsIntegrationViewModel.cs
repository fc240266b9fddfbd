/*
 * Builds a QR code for the WhoCalls download link once, exposes its matrix and state for binding,
 * and marks the WhoCalls protection-score recommendation as completed.
 */
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Ucp.Enums;
using NorveVia.Kis.UI.Ucp.Models;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.WhoCalls.ViewModel
{
    [UiEventStatistics]
    public sealed class WhoCallsIntegrationViewModel : BaseViewModel
    {
        /// <summary>
        /// Set once in the constructor; both properties read it, so the QR code is not rebuilt on
        /// each access.
        /// </summary>
        private readonly QrCodeInfo _qrCodeInfo;

        public WhoCallsIntegrationViewModel(ViewNavigator viewNavigator, IProtectionScoreRecommendationAnnouncementsService protectionScoreRecommendationAnnouncementsService, ProductUrlProvider productUrlProvider, IQrCodeFactory qrCodeFactory)
        {
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(qrCodeFactory);

            // This runs before the QR code is created, so the recommendation stays marked even if
            // QR creation throws.
            Guard.EnsureArgumentIsNotNull(protectionScoreRecommendationAnnouncementsService)
                .MarkRecommendationAsCompleted(ProductFeature.WhoCalls);

            _qrCodeInfo = qrCodeFactory.Create(productUrlProvider.WhoCallsDownloadLink());
        }

        public QrCodeMatrix QrCode => _qrCodeInfo.QrCodeData;

        public QrCodeState QrCodeState => _qrCodeInfo.State;
    }
}
