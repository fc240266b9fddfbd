/*
 * Builds two parallel lists of groups for the protection upgrade page: FreeGroups and
 * PremiumGroups, each holding Antimalware, SecurityControl and Additional in that order. The
 * product edition, read once in the constructor, decides which components the last two groups
 * contain. The same components appear in both lists, but their availability flags differ. The buy
 * and trial commands capture their services in lambdas. Trial availability is tracked only between
 * Activate and Deactivate, which subscribe and unsubscribe a handler on the trial service. The
 * region flag comes from the "Localization" parameter, and the constructor throws if that
 * parameter cannot be resolved.
 */
using NorveVia.Kart.UI.Extensions;
using NorveVia.Kart.UI.Protection.ViewModel;
using NorveVia.Kart.UI.Services;
using NorveVia.Kart.UI.Services.ProductEdition;
using NorveVia.Kart.UI.Services.Trial;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace NorveVia.Kart.UI.Promo.ViewModel
{
    /// <summary>
    /// Разделение на бесплатные и платные компоненты для страницы улучшения защиты
    /// </summary>
    public sealed class PromoViewModel
        : BaseViewModel
            , IMainWindowVisualStateAware
            , IActivationAware
    {
        /// <summary>
        /// Kept so that Activate can read the current value and subscribe, and Deactivate can
        /// remove the same handler later.
        /// </summary>
        private readonly ITrialService _trialService;
        private bool _isTrialAvailable;

        public PromoViewModel(ITrialService trialService, ProductUrlProvider productUrlProvider,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser, IProductEdition productEdition, IViewNavigator viewNavigator, IParametrizationService parametrizationService,
            Func<IReadOnlyCollection<PromoComponentViewModel>, ProtectionGroup, PromoGroupViewModel> promoGroupFactory,
            Lazy<KesTrialEventsCollector> kesTrialEventsCollector)
        {
            // These dependencies are checked here but not stored. They are captured by the command
            // lambdas or used only during construction.
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(openUrlInDefaultBrowser, nameof(openUrlInDefaultBrowser));
            Guard.ArgumentIsNotNull(productEdition, nameof(productEdition));
            Guard.ArgumentIsNotNull(promoGroupFactory, nameof(promoGroupFactory));
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(parametrizationService, nameof(parametrizationService));

            _trialService = Guard.EnsureArgumentIsNotNull(trialService, nameof(trialService));
            // The purchase URL is requested from the provider each time the command runs, and the
            // view model type name ("PromoViewModel") is passed along with it.
            BuyCommand = new DelegateCommand(() => openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.KartBuy(), GetType().Name));
            // The migration event is sent before the wizard opens. Reading the collector's Value
            // creates it on the first execution of the command.
            StartTrialCommand = new DelegateCommand(() =>
            {
                kesTrialEventsCollector.Value.SendUserStartsMigrationEvent(StartMigrationSource.UpgradeProtectionPage);
                viewNavigator.ShowTrialOrFreeSaasActivationWizard();
            });

            // Read once, so the group composition below is fixed for the lifetime of this
            // instance.
            IsBusinessEdition = productEdition.ProductEdition == ProductEdition.Business;
            // The last dash-separated part of the localization is passed to IsRuRegion. For
            // example, "ru-RU" gives "RU".
            IsRuRegion = GetRegionFromParamResolver(parametrizationService).IsRuRegion();

            // Antimalware marks only Cryptominers, CarefulProtection and Ransomware as available.
            // Every SecurityControl and Additional component here is unavailable. Business edition
            // gets ApplicationControl and DeviceControl, plus ManagementConsole and
            // DataEncryption; any other edition gets only ApplicationControl, plus FileVault and
            // PasswordManager.
            FreeGroups = new List<PromoGroupViewModel>
            {
                promoGroupFactory(new[]
                {
                    new PromoComponentViewModel(PromoComponentType.Cryptominers, true), new PromoComponentViewModel(PromoComponentType.CarefulProtection, true),
                    new PromoComponentViewModel(PromoComponentType.Ransomware, true), new PromoComponentViewModel(PromoComponentType.FileAntiVirus, false),
                    new PromoComponentViewModel(PromoComponentType.WebAntiVirus, false), new PromoComponentViewModel(PromoComponentType.NetworkAttackBlocker, false)
                }, ProtectionGroup.Antimalware),

                promoGroupFactory(IsBusinessEdition
                    ? new[] { new PromoComponentViewModel(PromoComponentType.ApplicationControl, false), new PromoComponentViewModel(PromoComponentType.DeviceControl, false) }
                    : new[] { new PromoComponentViewModel(PromoComponentType.ApplicationControl, false) }, ProtectionGroup.SecurityControl),
                promoGroupFactory(IsBusinessEdition
                    ? new[] { new PromoComponentViewModel(PromoComponentType.ManagementConsole, false), new PromoComponentViewModel(PromoComponentType.DataEncryption, false) }
                    : new[] { new PromoComponentViewModel(PromoComponentType.FileVault, false), new PromoComponentViewModel(PromoComponentType.PasswordManager, false) }, ProtectionGroup.Additional)
            };
            // Uses the same groups, components and order as FreeGroups, but every component is
            // marked available.
            PremiumGroups = new List<PromoGroupViewModel>
            {
                promoGroupFactory(new[]
                {
                    new PromoComponentViewModel(PromoComponentType.Cryptominers, true), new PromoComponentViewModel(PromoComponentType.CarefulProtection, true),
                    new PromoComponentViewModel(PromoComponentType.Ransomware, true), new PromoComponentViewModel(PromoComponentType.FileAntiVirus, true),
                    new PromoComponentViewModel(PromoComponentType.WebAntiVirus, true), new PromoComponentViewModel(PromoComponentType.NetworkAttackBlocker, true)
                }, ProtectionGroup.Antimalware),

                promoGroupFactory(IsBusinessEdition
                    ? new[] { new PromoComponentViewModel(PromoComponentType.ApplicationControl, true), new PromoComponentViewModel(PromoComponentType.DeviceControl, true) }
                    : new[] { new PromoComponentViewModel(PromoComponentType.ApplicationControl, true) }, ProtectionGroup.SecurityControl),
                promoGroupFactory(IsBusinessEdition
                    ? new[] { new PromoComponentViewModel(PromoComponentType.ManagementConsole, true), new PromoComponentViewModel(PromoComponentType.DataEncryption, true) }
                    : new[] { new PromoComponentViewModel(PromoComponentType.FileVault, true), new PromoComponentViewModel(PromoComponentType.PasswordManager, true) }, ProtectionGroup.Additional)
            };
        }

        public List<PromoGroupViewModel> FreeGroups { get; }

        public List<PromoGroupViewModel> PremiumGroups { get; }

        /// <summary>
        /// Команда запуска пробного периода
        /// </summary>
        public ICommand StartTrialCommand { get; }

        /// <summary>
        /// Команда перехода к покупке
        /// </summary>
        public ICommand BuyCommand { get; }

        /// <summary>
        /// Флаг доступности пробного периода
        /// </summary>
        public bool IsTrialAvailable
        {
            get => _isTrialAvailable;
            // The private setter means the value changes only through Activate and
            // OnTrialAvailableChanged.
            private set => SetProperty(ref _isTrialAvailable, value);
        }

        public bool IsBusinessEdition { get; }
        public bool IsRuRegion { get; }

        /// <inheritdoc />
        public void Activate()
        {
            // The current value is read on every activation because changes that happen while the
            // page is deactivated are not received.
            IsTrialAvailable = _trialService.IsTrialAvailable;
            // Each call adds one more handler, so Activate and Deactivate must alternate to keep
            // exactly one subscription.
            _trialService.IsTrialAvailableChanged += OnTrialAvailableChanged;
        }

        /// <inheritdoc />
        public void Deactivate()
        {
            // Removes the handler added by Activate, so trial changes no longer update this
            // instance after the page is left.
            _trialService.IsTrialAvailableChanged -= OnTrialAvailableChanged;
        }

        private void OnTrialAvailableChanged(bool newValue)
        {
            IsTrialAvailable = newValue;
        }

        private string GetRegionFromParamResolver(IParametrizationService parametrizationService)
        {
            // The pattern fails for a null or non-string result, and both cases lead to the
            // exception below.
            if (parametrizationService.Resolve("Localization") is not (string localization))
            {
                throw new InvalidOperationException("Cannot resolve localization parameter from parameter service");
            }

            Tracer.TraceInformation($"Localization from param resolver: {localization}");
            // Returns the part after the last dash. For example, "en-US" gives "US", and a value
            // with no dash such as "en" is returned whole.
            return localization.Split('-')?.Last();
        }

        /// <inheritdoc />
        MainWindowVisualStateConfiguration IMainWindowVisualStateAware.GetDesiredMainWindowVisualState()
        {
            // Asks the main window to use its Component visual state, with this view model as the
            // content.
            return new(MainWindowVisualState.Component, this);
        }
    }
}
