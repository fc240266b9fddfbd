using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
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
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Input;
using NorveVia.UI.Platform.Ipm.Common.View;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Licensing;

namespace NorveVia.Kis.UI.Browser.Service
{
    /// <summary>
    /// Base of the product's IPM command providers: the platform provider with the product's
    /// offer prices, purchase command executer and executed commands history.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class KisIpmBaseCommandProvider : IpmBaseCommandProvider
    {
        public KisIpmBaseCommandProvider(IpmParametrizationService parametrizationService,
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
            BaseTemplateUrlResolver templateUrlResolver,
            string itemName)
            : base(parametrizationService, paramResolver, ipmProductType, ipmSettings, urlService, uiThemeProvider, aliasExecuter,
                new ClipboardService(), agreementsManager, purchaseUrlProviderFactory, ipmNotificationsSuppressorFactory,
                internalLicenseStateProvider, browserOptions, templateUrlResolver, itemName)
        {
            OfferPricesProvider = new Lazy<OfferPricesProvider>(Guard.EnsureArgumentIsNotNull(offerPricesProvider));
            PurchaseCommandExecuter = new Lazy<PurchaseCommandExecuter>(Guard.EnsureArgumentIsNotNull(purchaseCommandExecuter));
            ExecutedCommandsHistory = new Lazy<IExecutedCommandsHistory>(Guard.EnsureArgumentIsNotNull(executerCommandHistoryProvider));
        }

        protected Lazy<OfferPricesProvider> OfferPricesProvider { get; }

        protected Lazy<PurchaseCommandExecuter> PurchaseCommandExecuter { get; }

        protected Lazy<IExecutedCommandsHistory> ExecutedCommandsHistory { get; }
    }
}
