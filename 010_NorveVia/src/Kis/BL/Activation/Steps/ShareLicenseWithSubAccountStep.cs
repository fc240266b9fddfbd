/*
 * Asks the service to share a family license with the current sub-account. Execute stores the
 * token data and the resolved license, then starts the request through the base class, which calls
 * StartRequestImpl with the master user id and activation license id from the token data. Success
 * runs Done. The overridden ReportError maps specific service result codes to the no-slots state,
 * the NoOwner step or Done, and passes all other codes to the base handling. Retry on the no-slots
 * screen calls the base RetryRequest.
 */
namespace NorveVia.Kis.BL.Activation.Steps
{
    using Platform.NativeInterop.Eka;
    using Platform.NativeInterop.Eka.Bl;
    using Platform.NativeInterop.Eka.Ipm;
    using Platform.NativeInterop.Eka.Ucp;
    using Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense;
    using Contracts;
    using Contracts.HybridLicensing;
    using Contracts.HybridLicensing.Handlers;
    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Входящий аргументы
    /// структура <see cref="ShareLicenseTokenDataResponse"/>
    /// и лицензионная ссылка <see cref="IResolvedLicenseReference"/>
    /// </summary>
    internal sealed class ShareLicenseWithSubaccountArgs
    {
        /// <summary>
        /// Source of the owner id and activation license id sent in the share request.
        /// </summary>
        public required ShareLicenseTokenDataResponse TokenData { get; init; }

        /// <summary>
        /// Its license info is exposed to the base class through the LicenseInfo override.
        /// </summary>
        public required IResolvedLicenseReference License { get; init; }
    }

    /// <summary>
    /// Запрос на передачу лицензии:
    /// 1) Есть права
    /// 2) Нет прав и юзер готов перейти в ЛК
    /// </summary>
    internal sealed class ShareLicenseWithSubAccountStep : BaseShareLicenseRequestStep, IScenarioStep<ShareLicenseWithSubaccountArgs>, IHybridActivationNoSlotsAvailableHandler, IShareLicenseWithSubaccountCallback
    {
        public required IScenarioStep Done { get; set; }
        public required IScenarioStep NoOwner { get; set; }
        public required IScenarioStep SwitchUser { get; set; }

        // структура с данными по ссылке
        private ShareLicenseTokenDataResponse? _shareLicenseTokenData;
        // карта лицензии
        private IResolvedLicenseReference? _resolvedLicenseReference;
        
        public void Execute(ShareLicenseWithSubaccountArgs data)
        {
            // Both fields must be set before StartRequest, because StartRequestImpl and
            // LicenseInfo read them.
            _shareLicenseTokenData = data.TokenData;
            _resolvedLicenseReference = data.License;
            StartRequest();
        }

        /// <inheritdoc />
        protected override ResultCode StartRequestImpl()
        {
            // Throws if the request is started before Execute has stored the token data.
            Guard.IsNotNull(_shareLicenseTokenData);

            var request = new ShareLicenseWithSubaccountParams
            {
                LicenseOwnerId = _shareLicenseTokenData.MasterUserId,
                ActivationLicenseId = _shareLicenseTokenData.ActivationLicenseId
            };
            
            return ShareLicenseWithSubaccount(request);
        }

        /// <inheritdoc />
        protected override HybridLicensingState ErrorState => HybridLicensingState.ShareLicenseWithSubaccountFailed;

        /// <inheritdoc />
        protected override BrinenoAgreementType AgreementType => BrinenoAgreementType.DeviceShare;

        /// <inheritdoc />
        protected override CheckInfo? LicenseInfo => _resolvedLicenseReference?.LicenseInfo;

        /// <inheritdoc />
        protected override bool ChangeUser()
        {
            // SwitchUser does not run at once; it is handed as a callback to
            // SwitchToWaitingUserState.
            SwitchToWaitingUserState(() =>
            {
                Controller.ExecuteStep(SwitchUser);
            });
            
            return true;
        }
        
        /// <inheritdoc />
        protected override void ReportError(int resultCode)
        {
            switch ((UcpResultCode)resultCode)
            {
                // No free slot reports the share-link no-slots state with this step as handler, so
                // the screen's Retry can send the request again.
                case UcpResultCode.UCP_SERVER_LICENSE_SHARE_INIT_FAILED_NONE_FREE_SLOT_LEFT:
                    ReportState(HybridLicensingState.NoSlotsLeftShareLink, this);
                    break;
                // A forbidden transfer request goes to the NoOwner step instead of an error state.
                case UcpResultCode.UCP_SHARE_LICENSE_TRANSFER_REQUEST_FORBIDDEN:
                    Controller.ExecuteStep(NoOwner);
                    break;
                // A license that was already added is treated like a successful share and goes to
                // Done.
                case UcpResultCode.UCP_LICENSE_ALREADY_ADDED:
                    Controller.ExecuteStep(Done);
                    break;
                default:
                    base.ReportError(resultCode);
                    break;
            }
        }

        /// <inheritdoc />
        protected override bool OnLicenseShared(ShareLicenseWithSubaccountResponse _)
        {
            // The response content is ignored; reaching this callback is enough to finish.
            Controller.ExecuteStep(Done);
            return true;
        }

        /// <inheritdoc />
        bool IHybridActivationNoSlotsAvailableHandler.Retry()
        {
            RetryRequest();
            
            return true;
        }

        /// <inheritdoc />
        Option<ExtendLicenseInfo> IHybridActivationNoSlotsAvailableHandler.GetExtendLicenseDevicesInfo() => Option<ExtendLicenseInfo>.None;

        /// <inheritdoc />
        bool IHybridActivationNoSlotsAvailableHandler.EnterActivationCode() => false;

        /// <inheritdoc />
        bool IHybridActivationNoSlotsAvailableHandler.CanEnterActivationCode() => false;
    }
}
