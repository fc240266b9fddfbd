/*
 * Fetches the data behind a share-link token and decides where activation goes next. Execute reads
 * the token from the execution context or, if it is absent there, from the product environment. A
 * null or empty token is reported as an error; any other token starts the request through the base
 * class, which calls StartRequestImpl. OnDataReceived then passes the token id and response to
 * Done, or reports a same-license, no-slots or unavailable state with this step as handler. Retry
 * from the no-slots screen calls the base RetryRequest.
 */
namespace NorveVia.Kis.BL.Activation.Steps
{
    using Platform.NativeInterop.Eka;
    using Platform.NativeInterop.Eka.Bl;
    using Platform.NativeInterop.Eka.Bl.Activation;
    using Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
    using Contracts;
    using Contracts.HybridLicensing;
    using Contracts.HybridLicensing.Handlers;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Карта и ТД пришедшего по ссылке/диплинку семейного лицензированного токена, в зависимости от доступа,
    /// из <see cref="RequestShareLicenseInfoStep"/>
    /// </summary>
    internal record struct ShareLicenseTokenInfo(string TokenId, ShareLicenseTokenDataResponse TokenData);
    
    /// <summary>
    /// Степ по запросу ТД пришедшего по ссылке семейного токена
    /// Отправка запроса <see cref="GetShareLicenseTokenData"/>
    /// </summary>
    internal sealed class RequestShareLicenseInfoStep : BaseShareLicenseRequestStep,
        IScenarioStep,
        IHybridActivationNoSlotsAvailableHandler,
        IHybridActivationShareLicenseUnavailableHandler
    {
        /// <summary>
        /// Set on each Execute; StartRequestImpl and the Done argument both rely on Execute having
        /// rejected a null or empty value first.
        /// </summary>
        private string? _shareLicenseTokenId;
        /// <summary>
        /// Stored only in the unavailable branch of OnDataReceived; it stays null until then, and
        /// GetLicenseSharingAvailability throws if called earlier.
        /// </summary>
        private ShareLicenseTokenDataResponse? _shareLicenseTokenInfo;

        public required IScenarioStep<ShareLicenseTokenInfo> Done { get; set; }
        public required IScenarioStep RestoreSubscription { get; set; }
        
        public void Execute()
        {
            _shareLicenseTokenId = GetShareLicenseToken();

            if (string.IsNullOrEmpty(_shareLicenseTokenId))
            {
                // With no token, the fixed error code goes to ReportError and no request is made.
                ReportError(unchecked((int)0x8000004B));
                return;
            }

            StartRequest();
        }

        /// <inheritdoc />
        protected override HybridLicensingState ErrorState => HybridLicensingState.GetShareLicenseTokenDataFailed;

        /// <inheritdoc />
        protected override BrinenoAgreementType AgreementType => BrinenoAgreementType.LicenseShareDeviceNoPurchaseRequired;

        /// <inheritdoc />
        protected override ResultCode StartRequestImpl()
        {
            var request = new GetShareLicenseTokenDataParams
            {
                ShareLicenseToken = Guard.EnsureIsNotNull(_shareLicenseTokenId)
            };

            return GetShareLicenseTokenData(request);
        }

        /// <inheritdoc />
        protected override bool ChangeUser()
        {
            // Switching user here moves to RestoreSubscription instead of repeating the token
            // request; true marks it as handled.
            Controller.ExecuteStep(RestoreSubscription);
            
            return true;
        }

        /// <inheritdoc />
        protected override bool OnDataReceived(ShareLicenseTokenDataResponse response)
        {
            // A token for the license already on this device ends the flow with the same-license
            // state before sharing availability is checked.
            if (Services.LicenseInfoProvider.IsSameLicense(response.ActivationCode))
            {
                ReportState(HybridLicensingState.SameLicenseShareTokenTransferred, this);
                return true;
            }

            switch (response.FamilyLicenseSharingAvailability)
            {
                // These four values all continue to Done with the token id and the whole response.
                case FamilyLicenseSharingAvailability.NotFamilyLicense:
                case FamilyLicenseSharingAvailability.ShareLicenseAccountBasedAvailable:
                case FamilyLicenseSharingAvailability.ShareLicenseAccountBasedNotAvailable:
                case FamilyLicenseSharingAvailability.NotAllowForEdu:
                    Controller.ExecuteStep(Done, new ShareLicenseTokenInfo(_shareLicenseTokenId!, response));
                    break;
                case FamilyLicenseSharingAvailability.FamilyLicenseHasNoFreeSlots:
                    ReportState(HybridLicensingState.NoSlotsLeftShareLink, this);
                    break;
                // Any availability value not listed above ends here, and the response is kept for
                // the unavailable screen.
                default:
                    _shareLicenseTokenInfo = response;
                    ReportState(HybridLicensingState.ShareLicenseUnavailable, this);
                    break;
            }

            return true;
        }

        /// <summary>
        /// Токен ссылки из контекста или из конфигурации
        /// </summary>
        private string? GetShareLicenseToken()
        {
            // The context token wins even when it is empty: an empty string is returned instead of
            // the configured token, and Execute then reports an error.
            if (ExecutionContext.ShareLinkToken is not null)
            {
                return ExecutionContext.ShareLinkToken;
            }

            return Services.ProductEnvironment.LicenseShareTokenId;
        }

        /// <inheritdoc />
        bool IHybridActivationNoSlotsAvailableHandler.Retry()
        {
            // Execute is not called again, so the token source is not read a second time.
            RetryRequest();
            
            return true;
        }

        /// <inheritdoc />
        Option<ExtendLicenseInfo> IHybridActivationNoSlotsAvailableHandler.GetExtendLicenseDevicesInfo() => Option<ExtendLicenseInfo>.None;

        /// <inheritdoc />
        bool IHybridActivationNoSlotsAvailableHandler.EnterActivationCode() => false;

        /// <inheritdoc />
        bool IHybridActivationNoSlotsAvailableHandler.CanEnterActivationCode() => false;

        /// <summary>
        /// Throws unless the default branch of OnDataReceived has run and stored the response.
        /// </summary>
        FamilyLicenseSharingAvailability IHybridActivationShareLicenseUnavailableHandler.GetLicenseSharingAvailability() => 
            Guard.EnsureIsNotNull(_shareLicenseTokenInfo).FamilyLicenseSharingAvailability;
    }
}
