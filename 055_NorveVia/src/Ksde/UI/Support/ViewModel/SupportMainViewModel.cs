/*
 * Backs the support page: it shows license, account, device and version data, the support links
 * and related commands, and decides when to show the "what's new" prompt. Activate subscribes to
 * problem-recorder, connection, license and what's-new availability events, pushes the current
 * values, hides back navigation, and shows what's new if the view is already loaded. Deactivate
 * undoes each of these steps. OnLoaded and OnUnloaded track _isLoaded, so the automatic prompt
 * appears when both activation and load have happened. Each link's click action is worked out
 * once, when the link is created. It either opens a URL in the browser or does nothing.
 */
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Ksde.UI.WhatsNew.Service;
using NorveVia.Ksde.UI.WhatsNew.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Rebranding;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace NorveVia.Ksde.UI.Support.ViewModel
{
    /// <summary>
    /// ViewModel для настроек поддержки.
    /// </summary>
    public sealed class SupportMainViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// Флаг, указывающий, был ли View загружен.
        /// </summary>
        private bool _isLoaded;

        /// <summary>
        /// Выполняется ли запись проблем.
        /// </summary>
        private bool _troubleshootingUtilRunning;

        /// <summary>
        /// Подключенцуся ли к BRINENO.
        /// </summary>
        public bool IsConnectedToBrineno => _ucpService.IsRegistered;

        /// <summary>
        /// Перехватывается ли новая версия
        /// </summary>
        public bool IsWhatsNewAllowed => _whatsNewNavigationControllersManager.IsWhatsNewAllowed;

        private readonly ProductUrlProvider _productUrlProvider;
        private readonly NavigationController _navigationController;
        private readonly UcpService _ucpService;
        private readonly LicenseStateService _licenseStateService;
        private readonly ISupportInfoCollector _supportInfoCollector;
        /// <summary>
        /// Delivers troubleshooter state changes, while _supportInfoCollector is asked for the
        /// current state when the page is activated.
        /// </summary>
        private readonly SupportInfoCollectorEventsSubscription _problemRecorderEvents;
        private readonly WhatsNewNavigationController _whatsNewNavigationController;
        private readonly WhatsNewNavigationControllersManager _whatsNewNavigationControllersManager;

        /// <inheritdoc />
        public void Activate()
        {
            // The handler is called right after subscribing with the current state, so
            // TroubleshootingUtilRunning is correct before any event arrives.
            _problemRecorderEvents.OnStateChangedEvent += OnProblemRecorderStateChanged;
            OnProblemRecorderStateChanged(_supportInfoCollector.GetTroubleshooterState());
            _ucpService.StatusChanged += OnUcpServiceConnectionStateChanged;
            _licenseStateService.LicenseInfoChanged += OnLicenseInfoChanged;
            _whatsNewNavigationControllersManager.IsWhatsNewAvailableChanged += OnWhatsNewAvailableChanged;
            // Changes to the account or license made while the page was inactive were not
            // observed, so the current values are re-notified here.
            UpdateBrinenoAccountState();
            OnLicenseInfoChanged();
            // Back navigation stays hidden only while the page is active. Deactivate restores it.
            _navigationController.HideBackNavigation = true;

            // If activation comes before the view is loaded, nothing is shown here. OnLoaded shows
            // it instead once loading sets the flag.
            if (_isLoaded && ShouldAutoShowWhatsNew())
            {
                ShowWhatsNew();
            }
        }

        /// <inheritdoc />
        public void Deactivate()
        {
            _problemRecorderEvents.OnStateChangedEvent -= OnProblemRecorderStateChanged;
            _ucpService.StatusChanged -= OnUcpServiceConnectionStateChanged;
            _licenseStateService.LicenseInfoChanged -= OnLicenseInfoChanged;
            _whatsNewNavigationControllersManager.IsWhatsNewAvailableChanged -= OnWhatsNewAvailableChanged;
            _navigationController.HideBackNavigation = false;
            // The request is closed only when it is currently raised and would have been shown
            // automatically.
            if (ShouldAutoShowWhatsNew() && WhatsNewRequest.IsRaised)
            {
                //Нужно, что бы закрыть alert при перереходе с настроек
                WhatsNewRequest.Close();
            }
        }

        /// <summary>
        /// Идентификатор устройства
        /// </summary>
        public string DeviceId { get; }

        /// <summary>
        /// Если ли лицензия.
        /// </summary>
        public bool HasLicenseId => !string.IsNullOrEmpty(LicenseId);

        /// <summary>
        /// Номер лицензии.
        /// </summary>
        public string LicenseId => _licenseStateService.LicenseType.LicenseId;

        /// <summary>
        /// Учетная запись для вызова поддержки.
        /// </summary>
        public string BrinenoAccount => _ucpService.OwnerId;

        /// <summary>
        /// Версия продукта.
        /// </summary>
        public string ProductVersionWithHotfix { get; }

        /// <summary>
        /// Версия ОС.
        /// </summary>
        public string OSVersion { get; }

        /// <summary>
        /// Определена ли версия ОС.
        /// </summary>
        public bool IsOSVersionDetected { get; }

        /// <summary>
        /// Действует ли GDPR.
        /// </summary>
        public bool IsGdprEnabled { get; }

        /// <summary>
        /// Выполняется ли запись проблем.
        /// </summary>
        public bool TroubleshootingUtilRunning
        {
            get => _troubleshootingUtilRunning;
            private set => SetProperty(ref _troubleshootingUtilRunning, value);
        }

        /// <summary>
        /// Команда для запуска Диагностики подключения в продукте.
        /// </summary>
        public ICommand ShowSupportToolsCommand { get; }

        /// <summary>
        /// Команда для включения записи проблем.
        /// </summary>
        public ICommand ShowProblemRecorderCommand => _showProblemRecorderCommand;

        /// <summary>
        /// Команда для открытия ссылки на сайте.
        /// </summary>
        public ICommand OpenGdprProductsLinkCommand { get; }

        /// <summary>
        /// Команда, выполняющаяся при загрузке View.
        /// </summary>
        public ICommand OnLoadedCommand { get; }

        /// <summary>
        /// Команда, выполняющаяся при выгрузке View.
        /// </summary>
        public ICommand OnUnloadedCommand { get; }

        /// <summary>
        /// Its can-execute state is refreshed whenever what's-new availability changes.
        /// </summary>
        public DelegateCommand ShowWhatsNewCommand { get; }

        /// <summary>
        /// список ссылок поддержки.
        /// </summary>
        public ObservableCollection<SupportLinkViewModel> Links { get; private set; }

        /// <summary>
        /// Запрос на показ whatsNew.
        /// </summary>
        /// <remarks>
        /// Whats new является внешним контролом - поэтому это - запрос.
        /// </remarks>
        public InteractionRequest<WhatsNewConfirmation> WhatsNewRequest { get; }

        /// <summary>
        /// Запрос на показ диалога "Диагностики подключения не найдены".
        /// </summary>
        public InteractionRequest TroubleshooterNotFoundRequest { get; }

        private readonly DelegateCommand _showProblemRecorderCommand;

        /// <summary>
        /// Only the TroubleshooterRunning state counts as running. Every other state sets the flag
        /// to false.
        /// </summary>
        private void OnProblemRecorderStateChanged(TroubleshooterState newState)
        {
            TroubleshootingUtilRunning = TroubleshooterState.TroubleshooterRunning == newState;

            Tracer.TraceInformation($"{nameof(newState)}={newState}; {nameof(TroubleshootingUtilRunning)}={TroubleshootingUtilRunning}");
            // The problem-recorder command is re-evaluated after each state change.
            _showProblemRecorderCommand.RaiseCanExecuteChanged();
        }

        private void OnWhatsNewAvailableChanged(object sender, System.EventArgs e)
        {
            ShowWhatsNewCommand.RaiseCanExecuteChanged();
        }

        private void ShowWhatsNew()
        {
            // The call is queued on the UI thread, so the guard checks the controller when the
            // action runs, not when it is queued.
            Executers.InUiAsync(() =>
            {
                Guard.IsNotNull(_whatsNewNavigationController);
                _whatsNewNavigationController.ShowWhatsNewRequest(WhatsNewRequest);
            });
        }

        private void OnUcpServiceConnectionStateChanged(object sender, DataEventArgs<ConnectionStatus> args)
        {
            UpdateBrinenoAccountState();
        }

        /// <summary>
        /// This overload matches the license event's signature, ignores both license arguments and
        /// delegates to the parameterless overload, which Activate also calls directly.
        /// </summary>
        private void OnLicenseInfoChanged(BaseLicenseType __, BaseLicenseType ___)
        {
            Tracer.TraceInformation("Recieved LicenseInfoChanged.");
            OnLicenseInfoChanged();
        }

        private void OnLicenseInfoChanged()
        {
            RaisePropertyChanged(nameof(LicenseId));
            RaisePropertyChanged(nameof(HasLicenseId));
        }

        private void UpdateBrinenoAccountState()
        {
            RaisePropertyChanged(nameof(BrinenoAccount));
            RaisePropertyChanged(nameof(IsConnectedToBrineno));
        }

        /// <summary>
        /// Each customized entry becomes a link. When there are none, a knowledge-base link and a
        /// forum link with empty fields are used, so their URLs come from the product URL provider.
        /// </summary>
        private void InitializeLinks(IEnumerable<SupportLinkInfo> customizedLinks)
        {
            Links = new ObservableCollection<SupportLinkViewModel>(
                customizedLinks.Select<SupportLinkInfo, SupportLinkViewModel>(CreateSupportLinkViewModel));

            if (!Links.Any())
            {
                Links = new ObservableCollection<SupportLinkViewModel>
                {
                    CreateSupportLinkViewModel(SupportLinkType.KnowledgeBase),
                    CreateSupportLinkViewModel(SupportLinkType.Forum),
                };
            }
        }

        private SupportLinkViewModel CreateSupportLinkViewModel(SupportLinkInfo linkInfo)
        {
            return new SupportLinkViewModel(linkInfo, GetSupportLinkAction(linkInfo));
        }

        private SupportLinkViewModel CreateSupportLinkViewModel(SupportLinkType linkType)
        {
            // All optional fields are None, so GetUrlForLink picks the address by link type.
            var emptyLinkInfo = new SupportLinkInfo
            {
                Type = linkType,
                Url = Option.None<string>(),
                Header = Option.None<string>(),
                Description = Option.None<string>(),
            };

            return CreateSupportLinkViewModel(emptyLinkInfo);
        }

        private string GetUrlForLink(SupportLinkType linkType, Option<string> optionalUrl)
        {
            // The type name is passed with each URL request, and here it evaluates to
            // "SupportMainViewModel".
            var parrentControlName = GetType().Name;

            // An explicit URL overrides the type's built-in address. For example, a Forum link
            // that carries its own URL is resolved through ResolveUrl, and ForumLink is not used.
            if (optionalUrl.HasValue)
            {
                return _productUrlProvider.ResolveUrl(optionalUrl.Value, parrentControlName);
            }
            
            var url = string.Empty;
            
            switch (linkType)
            {
                // Faq and Custom have no built-in address and leave the URL empty, which yields a
                // no-op action. Any other unlisted type throws.
                case SupportLinkType.Faq:
                    Tracer.TraceError("Trying to open KSC FAQ page which does not exist");
                    break;
                case SupportLinkType.KnowledgeBase:
                    url = _productUrlProvider.KnowledgeBaseLink(parrentControlName);
                    break;
                case SupportLinkType.Forum:
                    url = _productUrlProvider.ForumLink(parrentControlName);
                    break;
                case SupportLinkType.Custom:
                    break;
                default:
                    throw new UnexpectedValueException(linkType);
            }

            return url;
        }

        private System.Action GetSupportLinkAction(SupportLinkInfo supportLinkInfo)
        {
            var emptyAction = new System.Action(() => { });

            // A URL that is present but blank gives a no-op without consulting the type. A missing
            // URL, by contrast, falls through to the type's default address.
            if (supportLinkInfo.Url.HasValue && string.IsNullOrWhiteSpace(supportLinkInfo.Url.Value))
            {
                return emptyAction;
            }

            // An unlisted link type throws here, while the links are being built, and not when a
            // link is clicked.
            var url = GetUrlForLink(supportLinkInfo.Type, supportLinkInfo.Url);

            // The URL is resolved now and captured in the closure. The action starts the browser
            // call without waiting for it.
            return string.IsNullOrWhiteSpace(url)
                ? emptyAction
                : new System.Action(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(url));
        }

        private void OnLoaded()
        {
            Tracer.TraceInformation("Support main view loaded");
            // The flag is set before the check, so a later Activate also knows the view is loaded.
            _isLoaded = true;
            if (ShouldAutoShowWhatsNew())
            {
                ShowWhatsNew();
            }
        }

        private void OnUnloaded()
        {
            Tracer.TraceInformation("Support main view unloaded");
            // Clearing the flag stops Activate from showing what's new until the view loads again.
            _isLoaded = false;
        }

        /// <summary>
        /// Возвращает, заполнен ли контроллер навигации.
        /// </summary>
        /// <remarks>
        /// Контроллер может не быть заполнен, если информация о навигации ещё не пришла.
        ///  В этом случае, он будет заполнен позднее. <see cref="NavigationController.NavigationInformationChanged"/>.
        /// </remarks>
        private bool ShouldAutoShowWhatsNew() => _whatsNewNavigationController?.ShouldAutoShowWhatsNew ?? false;
    }
}
