using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using NorveVia.Kis.UI.Browser.Service;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.OfferPrices.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Licensing;

namespace NorveVia.Kis.UI.Ipm.Marketplace.IpmMessageBox.Service
{
    /// <summary>
    /// Command provider of the marketplace product promotion message box.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public sealed class IpmProductPromotionMessageBoxProvider : KisIpmBaseCommandProvider
    {
        public IpmProductPromotionMessageBoxProvider(IpmParametrizationService parametrizationService,
            IIpmParamResolver paramResolver,
            IpmProductType ipmProductType,
            IIpmSettings ipmSettings,
            IOpenUrlService urlService,
            ICurrentUiThemeProvider uiThemeProvider,
            IAliasExecuter aliasExecuter,
            AgreementsManager agreementsManager,
            Func<OfferPricesProvider> offerPricesProvider,
            Func<PurchaseCommandExecuter> purchaseCommandExecuter,
            Func<IPurchaseUrlProvider> purchaseUrlProviderFactory,
            Func<IExecutedCommandsHistory> executerCommandHistoryProvider,
            Func<IIpmNotificationsSuppressor> ipmNotificationsSuppressorFactory,
            Func<IInternalLicenseStateProvider> internalLicenseStateProvider,
            IBrowserOptions browserOptions,
            BaseTemplateUrlResolver templateUrlResolver)
            : base(parametrizationService, paramResolver, ipmProductType, ipmSettings, urlService, uiThemeProvider, aliasExecuter,
                agreementsManager, offerPricesProvider, purchaseCommandExecuter, purchaseUrlProviderFactory, executerCommandHistoryProvider,
                ipmNotificationsSuppressorFactory, internalLicenseStateProvider, browserOptions, templateUrlResolver, MessageBoxItemName)
        {
        }
    }
}
