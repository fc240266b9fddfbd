using NorveVia.Platform.NativeInterop.Eka.Product.Licensing;
using NorveVia.Kes.UI.Licensing.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using System;
using System.Collections.Generic;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
    /// <summary>
    /// Представляет активную информацию о лицензии KES PPU.
    /// </summary>
    public sealed class KesPpuActiveLicenseInfoViewModel : KesActiveLicenseInfoViewModel
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса KesPpuActiveLicenseInfoViewModel.
        /// </summary>
        /// <param name="dependencies">Зависимости для модели представления информации о лицензии.</param>
        /// <param name="viewNavigator">Навигатор представлений.</param>
        /// <param name="purchaseService">Фабрика сервиса покупки.</param>
        /// <param name="licensingWithAuth">Запрос лицензии с аутентификацией.</param>
        /// <param name="licenseStateProvider">Поставщик состояния лицензии.</param>
        /// <param name="ksvlaAvailabilityService">Сервис доступности KSVLA.</param>
        /// <param name="ksvlaLicenseServiceFactory">Фабрика сервиса лицензирования KSVLA.</param>
        public KesPpuActiveLicenseInfoViewModel(
            KesLicenseInfoViewModelDependencies dependencies,
            IViewNavigator viewNavigator,
            Func<PurchaseService> purchaseService,
            ILicensingWithAuthenticationRequest licensingWithAuth,
            KesLicenseStateProvider licenseStateProvider,
            IKsvlaAvailabilityService ksvlaAvailabilityService,
            Func<CheckInfoT, IKsvlaLicenseService> ksvlaLicenseServiceFactory)
            : base(
                  dependencies,
                  viewNavigator,
                  purchaseService,
                  licensingWithAuth,
                  licenseStateProvider,
                  ksvlaAvailabilityService,
                  ksvlaLicenseServiceFactory)
        {
            // This runs after the base constructor has already called ApplyLicensingState and
            // presumably InitializeCommands, so these values overwrite whatever the base set up.
            ShouldShowCommandPanel = false;
            IsPpuSubscription = true;
        }

        /// <summary>
        /// Обновляет состояние лицензии, определяя, какие элементы следует отображать на основе результатов проверки лицензии.
        /// </summary>
        /// <param name="licensingState">Состояние лицензирования, указывающее текущее состояние лицензии.</param>
        protected override void ApplyLicensingState(uint licensingState)
        {
            // Fixed values, whatever the state: a pay-per-use subscription shows only its
            // subscription end date. Because the base constructor calls this, nothing here may
            // depend on fields set in this class's constructor.
            ShouldShowDaysTillExpiration = false;
            ShouldShowSubscriptionExpirationDate = true;
            ShouldShowLicenseProgress = false;
            ShouldShowLicensePeriod = false;
        }

        /// <summary>
        /// Инициализирует команды для информации о лицензии в зависимости от состояния лицензии.
        /// </summary>
        /// <param name="checkInfo">Информация о лицензии.</param>
        /// <param name="licenseStateProvider">Поставщик состояния лицензии.</param>
        protected override void InitializeCommands(CheckInfoT checkInfo, KesLicenseStateProvider licenseStateProvider)
        {
            // Both command buttons stay hidden for every state, so the licenseStateProvider
            // argument is ignored.
            ShouldShowLicenseCommandButton = false;
            ShouldShowLicenseCommandsButton = false;
        }

        /// <summary>
        /// Получает поддерживаемые платформы лицензии.
        /// </summary>
        /// <returns>Поддерживаемые платформы лицензии.</returns>
        protected override KesLicenseSupportedPlatforms GetLicenseSupportedPlatforms() => KesLicenseSupportedPlatforms.Servers;
        /// <summary>
        /// Subscription type and key type are returned as fixed values, not read from CheckInfo, so
        /// the view always treats this license as a subscription.
        /// </summary>
        protected override bool GetIsSubscription() => true;
        protected override KeyType GetKeyType() => KeyType.KEY_TYPE_SUBSCRIPTION;
        /// <summary>
        /// int.MaxValue is converted implicitly to uint, giving 2147483647 rather than
        /// uint.MaxValue.
        /// </summary>
        protected override uint GetLicenseCount() => int.MaxValue;

        /// <summary>
        /// Получает поддерживаемые функции лицензии.
        /// </summary>
        /// <returns>Список поддерживаемых функций.</returns>
        protected override ICollection<SupportedFunctionality> GetSupportedFunctionality() => new List<SupportedFunctionality>
            {
                SupportedFunctionality.SF_Servers,
                SupportedFunctionality.SF_Ksvla
            };

        /// <summary>
        /// The number is hidden and the getter returns an empty string, so nothing should rely on
        /// it for this type.
        /// </summary>
        protected override bool ShouldShowLicenseNumber { get => false; }
        protected override string GetLicenseNumber() => string.Empty;
        /// <summary>
        /// The maximum values stand for an unlimited term; the day counter is hidden for this type
        /// anyway.
        /// </summary>
        protected override int GetDaysTillExpiration() => int.MaxValue;
        protected override DateTime GetActivationDate() => DateTime.MinValue;
        protected override DateTime GetExpirationDate() => DateTime.MaxValue;
        /// <summary>
        /// A specific date is reported while the date returned is DateTime.MinValue, so any display
        /// of it gets the smallest DateTime.
        /// </summary>
        protected override SubscriptionExpirationDateType GetSubscriptionExpirationDateType() => SubscriptionExpirationDateType.SEDT_SPECIFIC_DATE;
        /// <summary>
        /// This is the same implicit int-to-uint conversion, giving 2147483647 days.
        /// </summary>
        protected override uint GetDaysLifespan() => int.MaxValue;
        protected override DateTime GetSubscriptionExpirationDate() => DateTime.MinValue;
    }
}
