/*
 * An abstract licence view model that passes its dependency bundle's check info, properties, hints
 * and application name to the base class, and keeps slot identity and the licence cell for itself.
 * The constructor stores these values and then calls ApplyLicensingState, so derived overrides run
 * before their own constructor bodies. The four private predicates combine the licence cell, key
 * type and subscription status with the licensing state bit mask to choose which expiration,
 * progress and period elements the view shows. The navigator and purchase service handle the
 * XAML-bound commands.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.Kes.UI.Licensing.Extensions;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
    /// <summary>
    /// Представляет модель представления для лицензии Kes.
    /// </summary>
    public abstract class KesLicenseInfoViewModel : KesLicenseInfoViewModelBase
    {
        // The referer the licence manager page passes with its links (as KesLicenseActionsFactory).
        private const string RefererUrl = "LicenseManager";

        /// <summary>
        /// Used only by UpdateStatus to open the activation wizard for this slot.
        /// </summary>
        private readonly IViewNavigator _viewNavigator;
        /// <summary>
        /// The factory runs on the first ContactProvider call, so a purchase service is built only
        /// when that command is used.
        /// </summary>
        private readonly Lazy<PurchaseService> _purchaseService;
        /// <summary>
        /// Every visibility predicate reads this, so it has to be set before ApplyLicensingState
        /// runs in the constructor.
        /// </summary>
        private readonly LicenseCell _licenseCell;

        /// <summary>
        /// Инициализирует новый экземпляр класса KesLicenseInfoViewModel.
        /// </summary>
        /// <param name="dependencies">Зависимости для модели представления информации о лицензии.</param>
        /// <param name="viewNavigator">Навигатор представлений.</param>
        /// <param name="purchaseService">Фабрика сервиса покупки.</param>
        /// <param name="ksvlaAvailabilityService">Сервис доступности KSVLA.</param>
        /// <param name="ksvlaLicenseServiceFactory">Фабрика сервиса лицензирования KSVLA.</param>
        protected KesLicenseInfoViewModel(
            KesLicenseInfoViewModelDependencies dependencies,
            IViewNavigator viewNavigator,
            Func<PurchaseService> purchaseService,
            IKsvlaAvailabilityService ksvlaAvailabilityService,
            Func<CheckInfoT, IKsvlaLicenseService> ksvlaLicenseServiceFactory)
            : base(
                  Guard.EnsureArgumentIsNotNull(dependencies).CheckInfo,
                  dependencies.LicenseProperties,
                  dependencies.LicenseHints,
                  dependencies.ApplicationName,
                  ksvlaAvailabilityService,
                  ksvlaLicenseServiceFactory)
        {
            // The base constructor has already dereferenced dependencies through its guarded
            // CheckInfo access, so only the extra arguments are checked here.
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _purchaseService = new Lazy<PurchaseService>(Guard.EnsureArgumentIsNotNull(purchaseService));
            IsPrimary = dependencies.IsPrimary;
            SlotId = dependencies.SlotId;
            IsSupportMode = dependencies.IsSupportMode;
            // This must be assigned before the next line, because the predicates compare it
            // against LCL_StandAlone.
            _licenseCell = dependencies.LicenseCell;
            // This is a virtual call from the constructor, so an override sees the fields assigned
            // above but not fields its own constructor sets later.
            ApplyLicensingState(dependencies.LicensingState);
        }

        /// <summary>
        /// Together with SlotId, this identifies the licence slot for the purchase and activation
        /// commands and for GetDescription.
        /// </summary>
        public override bool IsPrimary { get; }

        public string SlotId { get; }

        public bool IsSupportMode { get; }

        /// <summary>
        /// Получает строку описания лицензии, включающую информацию о первичном статусе и идентификаторе слота.
        /// </summary>
        /// <returns>Строка, представляющая описание типа лицензии, статус первичности и идентификатор.</returns>
        protected override string GetDescription() => $"{GetType().Name} [IsPrimary = {IsPrimary}, SlotId = {SlotId}]";

        /// <summary>
        /// Вызывается с помощью XAML, чтобы связать с представлением команду связи с провайдером услуг.
        /// </summary>
        protected void ContactProvider() => _purchaseService.Value.ContactProvider(RefererUrl, IsPrimary, SlotId);

        /// <summary>
        /// Вызывается с помощью XAML, чтобы связать с представлением команду отображения активатора для обновления статуса подписки.
        /// </summary>
        protected void UpdateStatus() => _viewNavigator.ShowActivationScenarioWizardForSubscriptionStatusUpdate(IsPrimary, SlotId);

        /// <summary>
        /// Обновляет состояние лицензии, определяя, какие элементы следует отображать на основе результатов проверки лицензии.
        /// </summary>
        /// <param name="licensingState">Состояние лицензирования, указывающее текущее состояние лицензии.</param>
        protected virtual void ApplyLicensingState(uint licensingState)
        {
            ShouldShowDaysTillExpiration = GetShouldShowDaysTillExpiration(licensingState);
            ShouldShowSubscriptionExpirationDate = GetShouldShowSubscriptionExpirationDate(licensingState);
            ShouldShowLicenseProgress = GetShouldShowLicenseProgress(licensingState);
            ShouldShowLicensePeriod = GetShouldShowLicensePeriod(licensingState);
        }

        private bool GetShouldShowDaysTillExpiration(uint licensingState)
        {
            // Only standalone, non-trial, non-subscription keys can show a day count, so the state
            // flags are not checked for any other key.
            if (
                _licenseCell != LicenseCell.LCL_StandAlone ||
                CheckInfo.KeyInfo.Type == KeyType.Trial ||
                CheckInfo.IsSubscription())
                return false;

            // This list covers the flags that hide progress and period, plus NFRWithoutActivation,
            // BankEvaluation and FromSaasIsNotEvaluation. For example, a standalone paid key whose
            // state is only LS_BankEvaluation hides the day count but still shows progress and
            // period.
            if (licensingState.HasFlag(LicensingState.EKeyExpired) ||
                licensingState.HasFlag(LicensingState.LS_SwitchedPublic) ||
                licensingState.HasFlag(LicensingState.LS_NotActivated) ||
                licensingState.HasFlag(LicensingState.LS_NFRWithoutActivation) ||
                licensingState.HasFlag(LicensingState.LS_BankEvaluation) ||
                licensingState.HasFlag(LicensingState.LS_FromSaasIsNotEvaluation) ||
                licensingState.HasFlag(LicensingState.LS_PaidEvaluation) ||
                licensingState.HasFlag(LicensingState.LS_KSVLAActivationUnblocked) ||
                licensingState.HasFlag(LicensingState.LS_NFRActivation) ||
                licensingState.HasFlag(LicensingState.LS_LicenseTypeDoesNotSupport))
                return false;

            return true;
        }

        private bool GetShouldShowSubscriptionExpirationDate(uint licensingState)
        {
            // This compares the whole mask with zero, so any set flag, listed elsewhere or not,
            // hides the subscription date.
            return _licenseCell == LicenseCell.LCL_StandAlone &&
                   CheckInfo.IsSubscription() &&
                   licensingState == 0u;
        }

        private bool GetShouldShowLicenseProgress(uint licensingState)
        {
            // Each guard here matches GetShouldShowDaysTillExpiration, but the flag list below is
            // shorter.
            if (
                _licenseCell != LicenseCell.LCL_StandAlone ||
                CheckInfo.KeyInfo.Type == KeyType.Trial ||
                CheckInfo.IsSubscription())
                return false;

            if (licensingState.HasFlag(LicensingState.EKeyExpired) ||
                licensingState.HasFlag(LicensingState.LS_SwitchedPublic) ||
                licensingState.HasFlag(LicensingState.LS_NotActivated) ||
                licensingState.HasFlag(LicensingState.LS_PaidEvaluation) ||
                licensingState.HasFlag(LicensingState.LS_KSVLAActivationUnblocked) ||
                licensingState.HasFlag(LicensingState.LS_NFRActivation) ||
                licensingState.HasFlag(LicensingState.LS_LicenseTypeDoesNotSupport))
                return false;

            return true;
        }

        private bool GetShouldShowLicensePeriod(uint licensingState)
        {
            if (_licenseCell != LicenseCell.LCL_StandAlone ||
                CheckInfo.KeyInfo.Type == KeyType.Trial)
                return false;
            // For subscriptions, the state flags are never consulted, because the method returns
            // from this branch first.
            if (CheckInfo.IsSubscription())
            {
                var subscriptionInfo = CheckInfo.KeyInfo.SubscriptionInfo;
                // Only a lifetime subscription shows a period, and a specific-date subscription
                // returns false here.
                return subscriptionInfo.EndDateType == SubscriptionExpirationDateType.SEDT_LIFE_TIME;
            }

            // Any of these flags on a non-subscription standalone key hides the period. This is
            // the same flag list GetShouldShowLicenseProgress uses.
            if (licensingState.HasFlag(LicensingState.EKeyExpired) ||
                licensingState.HasFlag(LicensingState.LS_SwitchedPublic) ||
                licensingState.HasFlag(LicensingState.LS_NotActivated) ||
                licensingState.HasFlag(LicensingState.LS_PaidEvaluation) ||
                licensingState.HasFlag(LicensingState.LS_KSVLAActivationUnblocked) ||
                licensingState.HasFlag(LicensingState.LS_NFRActivation) ||
                licensingState.HasFlag(LicensingState.LS_LicenseTypeDoesNotSupport))
                return false;

            return true;
        }
    }
}
