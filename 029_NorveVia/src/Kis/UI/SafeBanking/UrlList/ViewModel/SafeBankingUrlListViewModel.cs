/*
 * View model for the safe-banking URL list page: it turns SSL decode mode, protection and
 * self-defence state, license level, the safe-banking switch and browser availability into one
 * PaneState. When that state is a list state, it rebuilds Urls from user settings and restores the
 * selection. Activate subscribes to the change sources, refreshes the cached flags and runs one
 * update synchronously; Deactivate unsubscribes. Event handlers refresh the flags they concern and
 * queue UpdatePaneState on the UI thread. URLs added through ISafeBankingUrlsController are
 * remembered so the next list update selects them, and URLs missing from settings raise restore
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel;
using NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel.Notifications;
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.SafeBanking.UrlList.Model;
using NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel.Notifications;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Services.ViewNavigation.Model;
using NorveVia.Kis.UI.Services.ViewNavigation.Parameters;
using NorveVia.Kis.UI.Services.ViewNavigation.Views;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser;
using NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;
using Prism.Regions;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel
{
    /// <summary>
    /// Serves both as the page's bindable state and as the controller that list items and dialogs
    /// call back into, which is why it passes itself to the item factory and to
    /// RestoreUrlConfirmation.
    /// </summary>
    public sealed class SafeBankingUrlListViewModel : BaseViewModel, ISafeBankingUrlsController, ISafeBankingNotificationsController, IActivationAware, INavigationAware
    {
        private readonly SafeBankingManager _safeBankingManager;
        private readonly TcpInterceptorSettings _tcpInterceptorSettingsController;
        private readonly SafeBankingFeedbackConfirmationFactory _feedbackConfirmation;
        private readonly IProtectionLevelProvider _protectionLevelProvider;
        private readonly IProtectionManager _protectionManager;
        private readonly ViewNavigator _viewNavigator;
        /// <summary>
        /// Computed once in the constructor and never refreshed, so browsers found later don't
        /// change the NoSupportedBrowser outcome for this instance.
        /// </summary>
        private readonly bool _isAnySupportedBrowsers;
        private readonly Func<UrlInfo, ISafeBankingNotificationsController, SafeBankingUrlListItemViewModel> _safeBankingUrlItemViewModelFactory;
        private readonly IInteractionObjects _interactionObjects;
        private readonly IProductFeature _virtualKeyboardFeature;
        private PaneState _paneState;
        private SafeBankingUrlListItemViewModel? _selectedUrl;
        /// <summary>
        /// Set by AddUrl and cleared only after a list-state update selects it; while the pane
        /// shows a disabled state it stays pending.
        /// </summary>
        private string? _urlForDeferredSelection;

        // to enable SSL scan, self-defence and safe banking separately
        private bool _isSslScanEnabled;
        /// <summary>
        /// These cached flags are what ResolvePaneState reads; they change only through
        /// ReloadTcpInterceptorSettings and ReloadProtectionSettings, not through direct calls per
        /// update.
        /// </summary>
        private bool _isSelfProtectionEnabled;
        private bool _isProtectionEnabled;

        public SafeBankingUrlListViewModel(SafeBankingManager safeBankingManager, IProtectionLevelProvider protectionLevelProvider, IProtectionManager protectionManager, ISafeBrowsersListGetter browsersListGetter, IInteractionObjects interactionObjects, ViewNavigator viewNavigator, ISettingsManager settingsManager, SafeBankingFeedbackConfirmationFactory feedbackConfirmation, ProductType productType, Func<UrlInfo, ISafeBankingNotificationsController, SafeBankingUrlListItemViewModel> safeBankingUrlItemViewModelFactory, IProductFeaturesProvider productFeaturesProvider) : base("SafeMoney")
        {
            // These three are used only inside the constructor, so they are checked but not
            // stored.
            _ = Guard.ArgumentIsNotNull(browsersListGetter);
            _ = Guard.ArgumentIsNotNull(settingsManager);
            _ = Guard.ArgumentIsNotNull(productFeaturesProvider);

            _safeBankingManager = Guard.EnsureArgumentIsNotNull(safeBankingManager);
            _protectionLevelProvider = Guard.EnsureArgumentIsNotNull(protectionLevelProvider);
            _protectionManager = Guard.EnsureArgumentIsNotNull(protectionManager);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
            _feedbackConfirmation = Guard.EnsureArgumentIsNotNull(feedbackConfirmation);
            _safeBankingUrlItemViewModelFactory = Guard.EnsureArgumentIsNotNull(safeBankingUrlItemViewModelFactory);
            _interactionObjects = Guard.EnsureArgumentIsNotNull(interactionObjects);
            _virtualKeyboardFeature = productFeaturesProvider.GetFeatureById(FeatureId.VirtualKeyboard);

            _isAnySupportedBrowsers = browsersListGetter.GetBrowserTypes().Any();
            _tcpInterceptorSettingsController = settingsManager.TcpInterceptorSettings;

            ProductType = productType;
            InitializeCommands(viewNavigator);
        }

        public PaneState PaneState
        {
            get => _paneState;
            set => SetProperty(ref _paneState, value, () => Tracer.TraceInformation($"Pane changed to: {value}"));
        }

        public SafeBankingUrlListItemViewModel? SelectedUrl
        {
            get => _selectedUrl;
            set => SetProperty(ref _selectedUrl, value);
        }

        public bool IsSecureInputAvailable => _virtualKeyboardFeature.IsAvailable;

        /// <summary>
        /// Never mutated item by item; UpdatePaneState replaces its whole content with Reset.
        /// </summary>
        public BulkObservableCollection<SafeBankingUrlListItemViewModel> Urls { get; private set; } = new BulkObservableCollection<SafeBankingUrlListItemViewModel>();

        public ConfirmationRequest FeedbackConfirmationRequest { get; } = new ConfirmationRequest();

        public InteractionRequest FeedbackSendNotification { get; } = new InteractionRequest();

        public ConfirmationRequest TransferProfileConfirmationRequest { get; } = new ConfirmationRequest();

        /// <summary>
        /// Stays null until the first removed URL is found; a new request object is created for
        /// every removed URL.
        /// </summary>
        public InteractionRequest<RestoreUrlConfirmation>? RestoreUrlNotification { get; private set; }

        public InteractionRequest<HowToUseSafeBankingInteraction> HowToUseRequest { get; } = new InteractionRequest<HowToUseSafeBankingInteraction>();

        public ProductType ProductType { get; }

        public ICommand AddUrlCommand { get; private set; }

        public ICommand EnableSslScanCommand { get; private set; }

        public ICommand EnableSelfDefenceCommand { get; private set; }

        public ICommand EnableSafeBankingCommand { get; private set; }

        public ICommand ShowOnScreenKeyboardCommand { get; private set; }

        public ICommand SendFeedbackCommand { get; private set; }

        public ICommand HowToUseCommand { get; private set; }

        public ICommand DeleteUrlCommand { get; private set; }

        public ICommand EditUrlCommand { get; private set; }


        void ISafeBankingUrlsController.AddUrl(string url, StartAction startAction, string? title)
        {
            // The manager's return value, not the raw input, is kept so selection later matches
            // the URL string stored in settings.
            _urlForDeferredSelection = _safeBankingManager.AddUrl(url, startAction, title);
        }

        void ISafeBankingNotificationsController.ShowTransferProfileConfirmation(Action onConfirmed, Action onCancelled)
        {
            var transferProfileConfirmation = new TransferProfileConfirmation();
            TransferProfileConfirmationRequest.Raise(transferProfileConfirmation, onConfirmed, onCancelled);
        }

        /// <summary>
        /// Subscriptions come before each reload, so a change arriving after the reload is still
        /// handled; the reloads come before UpdatePaneState so ResolvePaneState sees current values
        /// rather than defaults.
        /// </summary>
        public void Activate()
        {
            _tcpInterceptorSettingsController.Changed += OnTcpInterceptorSettingsControllerChanged;
            ReloadTcpInterceptorSettings();

            _protectionManager.ProtectionChanged += OnProtectionChanged;
            _protectionManager.SelfDefenceChanged += OnSelfDefenceChanged;
            ReloadProtectionSettings();

            _protectionLevelProvider.ProtectionLevelChanged += OnProtectionLevelChanged;
            _safeBankingManager.SettingsChanged += OnSettingsChanged;

            UpdatePaneState();
        }

        /// <summary>
        /// Cached flags and Urls are kept as they are, so the next Activate starts from old values
        /// until its own reloads run.
        /// </summary>
        public void Deactivate()
        {
            _tcpInterceptorSettingsController.Changed -= OnTcpInterceptorSettingsControllerChanged;
            _protectionManager.ProtectionChanged -= OnProtectionChanged;
            _protectionManager.SelfDefenceChanged -= OnSelfDefenceChanged;
            _protectionLevelProvider.ProtectionLevelChanged -= OnProtectionLevelChanged;
            _safeBankingManager.SettingsChanged -= OnSettingsChanged;
        }

        #region INavigationAware

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Returning true makes navigation reuse this instance instead of creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // Pending interaction objects are handled when the user leaves, so they don't stay
            // open over another page.
            _interactionObjects.HandleAll();
        }

        #endregion

        private void InitializeCommands(ViewNavigator viewNavigator)
        {
            AddUrlCommand = new DelegateCommand(_viewNavigator.ShowSafeBankingAddUrlPage);
            EditUrlCommand = new RelayCommand<UrlInfo>(_viewNavigator.ShowSafeBankingEditUrlPage);
            DeleteUrlCommand = new RelayCommand<UrlInfo>(DeleteUrl);
            EnableSelfDefenceCommand = new DelegateCommand(EnableSelfProtection);
            EnableSafeBankingCommand = new DelegateCommand(EnableSafeBanking);
            EnableSslScanCommand = new DelegateCommand(EnableSslScan);
            // Uses the parameter rather than the field; both hold the same navigator passed to the
            // constructor.
            ShowOnScreenKeyboardCommand = new DelegateCommand(() => viewNavigator.ShowVirtualKeyboard(EmptyPurchaseScenario.Instance));
            SendFeedbackCommand = new DelegateCommand(SendFeedback);
            HowToUseCommand = new DelegateCommand(() => HowToUseRequest.Raise(new HowToUseSafeBankingInteraction()));
        }

        /// <summary>
        /// An empty or unknown URL yields null, which clears the selection instead of failing.
        /// </summary>
        private void SelectThisUrl(string url)
        {
            var urlToSelect = Urls.FirstOrDefault(u => u.Url == url);
            Tracer.TraceInformation($"Selecting {url}: url {(urlToSelect is null ? "doesn't exist" : "exists")} in Urls");
            SelectedUrl = urlToSelect;
        }

        /// <summary>
        /// Compares the currently shown Urls with the fresh list, so it must run before Urls.Reset.
        /// Example: shown a and b, settings now hold only a, so one restore confirmation is raised
        /// for b. Each removed URL gets a new InteractionRequest plus a property-changed notice, so
        /// the view rebinds to the new request.
        /// </summary>
        private void RaiseRestoreNotificaionsForRemovedUrls(IList<SafeBankingUrlListItemViewModel> userUrls)
        {
            foreach (SafeBankingUrlListItemViewModel url in Urls)
            {
                // if this item is exist there, there is no need to show a notification
                if (!userUrls.None(u => u.Url == url.Url))
                {
                    continue;
                }

                Tracer.TraceInformation($"Raise a restore notification for: {url.Url}");
                RestoreUrlNotification = new InteractionRequest<RestoreUrlConfirmation>();
                RaisePropertyChanged(nameof(RestoreUrlNotification));
                RestoreUrlNotification.Raise(new RestoreUrlConfirmation(url.UrlInfo, this));
            }
        }

        private void UpdatePaneState()
        {
            Tracer.TraceInformation("Updating pane state.");

            // Each settings entry is deep-copied, so item view models don't share objects with the
            // manager's settings.
            var userUrls = _safeBankingManager.UserSettings.UserUrlList
                .Select(url => _safeBankingUrlItemViewModelFactory.Invoke(new UrlInfo(url.DeepCopy()), this))
                .ToList();
            Tracer.TraceDebug($"urls from settings: {userUrls.Dump()}");

            // Runs for every pane state, so removals are reported even when the list itself isn't
            // shown.
            RaiseRestoreNotificaionsForRemovedUrls(userUrls);
            PaneState = ResolvePaneState(userUrls);

            // Only the two list states refresh Urls and consume the deferred selection; the other
            // states leave the old items in place.
            switch (PaneState)
            {
                case PaneState.UrlList:
                case PaneState.EmptyUrlList:
                    // update url items and then set selection
                    string urlToSelect = string.Empty;
                    // next branch has higher priority
                    if (_urlForDeferredSelection is not null)
                    {
                        urlToSelect = _urlForDeferredSelection;
                    }
                    else if (SelectedUrl is not null)
                    {
                        urlToSelect = SelectedUrl.Url;
                    }

                    // Reset brings in new item objects, so the old SelectedUrl instance is no
                    // longer in the list; selection is re-applied by URL string just below.
                    Urls.Reset(userUrls);

                    SelectThisUrl(urlToSelect);
                    // Cleared after use so a later update falls back to the current selection.
                    _urlForDeferredSelection = null;
                    break;
            }
        }

        private void UpdatePaneStateAsync()
        {
            Tracer.TraceInformation("Going to update a pane state async.");
            // The returned task is discarded, so handlers never wait for the update and exceptions
            // aren't observed here.
            _ = InUiAsync(UpdatePaneState);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failing one decides the state. Example: SSL
        /// scan and self-defence both off gives SslScanDisabled, and self-defence is reported only
        /// once SSL scan is on. Both the protection flag and the manager's switch map to
        /// SafeBankingDisabled.
        /// </summary>
        private PaneState ResolvePaneState(IEnumerable<SafeBankingUrlListItemViewModel> userUrls)
        {
            if (!_isSslScanEnabled)
                return PaneState.SslScanDisabled;

            if (!_isSelfProtectionEnabled)
                return PaneState.SelfDefenceDisabled;

            if (!_isProtectionEnabled)
                return PaneState.SafeBankingDisabled;

            if (!_protectionLevelProvider.IsFullFunctionality)
                return PaneState.InvalidLicense;

            if (!_safeBankingManager.IsSafeBankingEnabled)
                return PaneState.SafeBankingDisabled;

            if (!_isAnySupportedBrowsers)
                return PaneState.NoSupportedBrowser;

            if (!userUrls.Any())
                return PaneState.EmptyUrlList;

            return PaneState.UrlList;
        }

        /// <summary>
        /// Only writes the setting; _isSslScanEnabled is refreshed in
        /// OnTcpInterceptorSettingsControllerChanged, not here.
        /// </summary>
        private void EnableSslScan() => _tcpInterceptorSettingsController.SslDecodeMode = SslDecodeMode.WhenProtectionRequires;

        /// <summary>
        /// Any mode other than Never counts as scanning on. EnableSslScan sets WhenProtectionRequires.
        /// </summary>
        private void ReloadTcpInterceptorSettings() => _isSslScanEnabled = (_tcpInterceptorSettingsController.SslDecodeMode != SslDecodeMode.Never);

        private void EnableSelfProtection() => _protectionManager.EnableSelfProtection();

        /// <summary>
        /// Both calls are made because either one being off yields SafeBankingDisabled in
        /// ResolvePaneState.
        /// </summary>
        private void EnableSafeBanking()
        {
            _protectionManager.EnableProtection();
            _safeBankingManager.EnableSafeBanking();
        }

        private void OnTcpInterceptorSettingsControllerChanged(object sender, EventArgs args)
        {
            Tracer.TraceInformation("Start handling the Changed event.");
            // Reloaded before the update is queued so the update reads the new decode mode.
            ReloadTcpInterceptorSettings();
            UpdatePaneStateAsync();
        }

        private void OnProtectionLevelChanged(object sender, EventArgs args)
        {
            Tracer.TraceInformation("Start handling the ProtectionLevelChanged event.");
            UpdatePaneStateAsync();
        }

        private void OnSettingsChanged(object sender, EventArgs args)
        {
            Tracer.TraceInformation("Start handling the SettingsChanged event.");
            UpdatePaneStateAsync();
        }

        private void OnProtectionChanged(object sender, EventArgs args)
        {
            Tracer.TraceInformation("Start handling the ProtectionChanged event.");
            OnProtectionManagerChanged();
        }

        private void OnSelfDefenceChanged(object sender, EventArgs args)
        {
            Tracer.TraceInformation("Start handling the SelfDefenceChanged event.");
            OnProtectionManagerChanged();
        }

        /// <summary>
        /// Takes a snapshot of both flags, reloads them and queues an update only if one of them
        /// changed, so events that leave the state the same don't rebuild the list.
        /// </summary>
        private void OnProtectionManagerChanged()
        {
            var selfDefenceStatus = _isSelfProtectionEnabled;
            var protectionStatus = _isProtectionEnabled;
            ReloadProtectionSettings();

            if ((_isProtectionEnabled != protectionStatus)
                || (_isSelfProtectionEnabled != selfDefenceStatus))
            {
                UpdatePaneStateAsync();
            }
        }

        private void ReloadProtectionSettings()
        {
            _isSelfProtectionEnabled = _protectionManager.IsSelfProtectionEnabled();
            _isProtectionEnabled = _protectionManager.IsProtectionEnabled();
        }

        private void SendFeedback()
        {
            // The factory may return no confirmation; then nothing is shown.
            NorveVia.UI.Framework.Eka.Optional.Option<SafeBankingFeedbackConfirmation> confirmation = _feedbackConfirmation.Create(SafeBankingFeedbackConfirmationType.ManualFeedback);

            if (confirmation.HasValue)
            {
                // Confirming raises the send notification; the null argument means cancelling does
                // nothing.
                FeedbackConfirmationRequest.Raise(confirmation.Value, () =>
                {
                    FeedbackSendNotification.Raise();
                }, null);
            }
        }

        /// <summary>
        /// Removes the URL in the manager only; Urls is not edited here and changes only when
        /// UpdatePaneState runs.
        /// </summary>
        private void DeleteUrl(UrlInfo urlInfo)
        {
            _ = Guard.ArgumentIsNotNull(urlInfo);

            _safeBankingManager.DeleteUrl(urlInfo.Url);
        }
    }
}
