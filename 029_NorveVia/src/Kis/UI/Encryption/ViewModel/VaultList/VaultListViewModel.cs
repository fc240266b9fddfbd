/*
 * Shows the vaults that EncryptionService knows about and keeps that list in step with crypto-disk
 * activity while the view is navigated to. Each refresh reads the vault paths on a background
 * task, builds one VaultInfo per path, and then replaces the bound collection through InUiAsync.
 * Refreshes are chained so that they run one after another rather than overlapping. Navigating to
 * the view starts a refresh and subscribes to six disk events and two feature-state handlers, and
 * navigating away removes the same subscriptions and releases the purchase scenario. The
 * create-vault properties combine feature availability, blocking and the product type to decide
 * whether creating a vault is offered, hidden or shown as blocked.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Encryption.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ShellService;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl.CryptoManager;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Utilities;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Misc;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Reports.Model;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Interactivity;
using Prism.Regions;

namespace NorveVia.Kis.UI.Encryption.ViewModel.VaultList
{
    public sealed class VaultListViewModel : BaseViewModel, INavigationAware
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Encryption");
        /// <summary>
        /// The view answers this request with a chosen path, which AddExistingVaultCommand passes
        /// on to AddExistingVaultToList.
        /// </summary>
        public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new BrowseFileOrFolderRequest();
        
        private readonly IEncryptionViewLauncher _viewNavigator;
        private readonly EncryptionService _service;
        private readonly CryptoDiskEvents _subscription;
        private readonly IProductFeature _encryptionFeature;
        private readonly IProductFeature _encryptionCreateVaultFeature;
        private readonly VaultLocker _vaultLocker;
        private readonly VaultOperationErrorProcessor _vaultOperationErrorProcessor;
        private readonly ProductType _productType;
        private readonly IShortcutManager _shortcutManager;
        private readonly INotificationDispatcher _notificationDispatcher;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly IExplorerLauncher _explorerLauncher;
        private ObservableCollection<VaultInfo> _vaultList;
        /// <summary>
        /// This holds the most recent refresh task, so a new refresh can be queued behind one that
        /// is still running.
        /// </summary>
        private Task _lastUpdateVaultListTask;
        private bool _isVaultListEmpty;
        private bool _isLoadingVaultList;

        public VaultListViewModel(ViewNavigator viewNavigator,  EncryptionService service, CryptoDiskEvents subscription, IProductFeaturesProvider productFeaturesProvider,
            VaultLocker vaultLocker, VaultOperationErrorProcessor vaultOperationErrorProcessor, ProductUrlProvider pureLinksProvider, ProductType productType,
            IShortcutManager shortcutManager, INotificationDispatcher notificationDispatcher, PurchaseScenarioHolder purchaseScenarioHolder, 
            IExplorerLauncher explorerLauncher)
        {
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(service, nameof(service));
            Guard.ArgumentIsNotNull(subscription, nameof(subscription));
            Guard.ArgumentIsNotNull(productFeaturesProvider, nameof(productFeaturesProvider));
            Guard.ArgumentIsNotNull(vaultLocker, nameof(vaultLocker));
            Guard.ArgumentIsNotNull(vaultOperationErrorProcessor, nameof(vaultOperationErrorProcessor));
            Guard.ArgumentIsNotNull(pureLinksProvider, nameof(pureLinksProvider));
            Guard.ArgumentIsNotNull(shortcutManager, nameof(shortcutManager));
            Guard.ArgumentIsNotNull(purchaseScenarioHolder, nameof(purchaseScenarioHolder));
            Guard.ArgumentIsNotNull(notificationDispatcher, nameof(notificationDispatcher));
            Guard.ArgumentIsNotNull(explorerLauncher, nameof(explorerLauncher));
       
            _viewNavigator = viewNavigator;
            _explorerLauncher = explorerLauncher;
            _service = service;
            _subscription = subscription;
            _encryptionFeature = productFeaturesProvider.GetFeatureById(FeatureId.Encryption);
            _encryptionCreateVaultFeature = productFeaturesProvider.GetFeatureById(FeatureId.EncryptionCreateVault);
            _vaultLocker = vaultLocker;
            _vaultOperationErrorProcessor = vaultOperationErrorProcessor;
            _productType = productType;
            _shortcutManager = shortcutManager;
            _notificationDispatcher = notificationDispatcher;
            _purchaseScenarioHolder = purchaseScenarioHolder;

            ShowCreateVaultWizardCommand = new DelegateCommand(() => _viewNavigator.ShowCreateVaultWizard(), () => IsCreateNewVaultAvailable);
            // The browse request's callback receives the selected path and adds it as an existing
            // vault.
            AddExistingVaultCommand = new DelegateCommand(() => FileRequestInteraction.Raise(resultPath => AddExistingVaultToList(resultPath)));
            LearnMoreCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(pureLinksProvider.EncryptionLink()));
            ExtendProtectionCommand = new DelegateCommand(() => viewNavigator.ShowExtendProtectionPromo(_purchaseScenarioHolder.CurrentScenario)); 
            RenewProtectionCommand = new DelegateCommand(() => viewNavigator.ShowAccountPage(_purchaseScenarioHolder.CurrentScenario));
         
            // Starts in a loading, empty state; the first real load happens in OnNavigatedTo.
            InitializeVaultList();
        }
        
        public DelegateCommand RenewProtectionCommand { get; }

        public ICommand ShowCreateVaultWizardCommand { get; }

        public ICommand AddExistingVaultCommand { get; }

        public ICommand LearnMoreCommand { get; }

        public ICommand ExtendProtectionCommand { get; }
        
        public bool IsLoadingVaultList
        {
            get { return _isLoadingVaultList; }
            set
            {
                _isLoadingVaultList = value;
                RaisePropertyChanged(nameof(IsLoadingVaultList));
            }
        }
        
        public bool IsVaultListEmpty
        {
            get { return _isVaultListEmpty; }
            set
            {
                _isVaultListEmpty = value;
                RaisePropertyChanged(nameof(IsVaultListEmpty));
                // The two combined properties are computed from this flag, so they are
                // re-announced with it.
                RaisePropertyChanged(nameof(IsVaultListEmptyAndBlockedByFreeLicense));
                RaisePropertyChanged(nameof(IsVaultListEmptyAndNotBlockedByFreeLicense));
            }
        }


        public ObservableCollection<VaultInfo> VaultList
        {
            get { return _vaultList; }
            private set
            {
                _vaultList = value;
                RaisePropertyChanged(nameof(VaultList));
            }
        }

        public bool IsCreateNewVaultBlockedByLicense => _encryptionCreateVaultFeature.IsBlocked;

        /// <summary>
        /// This is true only when the create-vault feature is unavailable and the product is
        /// DaldarioFreeAntiVirus.
        /// </summary>
        public bool IsCreateNewVaultBlockedByFreeLicense => !_encryptionCreateVaultFeature.IsAvailable && _productType == ProductType.DaldarioFreeAntiVirus;

        public bool IsVaultListEmptyAndBlockedByFreeLicense => IsVaultListEmpty && IsCreateNewVaultBlockedByFreeLicense;

        public bool IsVaultListEmptyAndNotBlockedByFreeLicense => IsVaultListEmpty && !IsCreateNewVaultBlockedByFreeLicense;

        /// <summary>
        /// For example, on the free product with the feature unavailable, IsAvailable is false, so
        /// this is false, while the free-license block is true.
        /// </summary>
        public bool IsCreateNewVaultAvailable =>
            _encryptionCreateVaultFeature.IsAvailable && !IsCreateNewVaultBlockedByLicense && !IsCreateNewVaultBlockedByFreeLicense;

        /// <summary>
        /// Continuing the example above, the create option stays visible because it is blocked by
        /// the free license. On any other product with the feature unavailable, both terms are
        /// false and the option is hidden.
        /// </summary>
        public bool IsCreateNewVaultVisible => 
            IsCreateNewVaultAvailable || IsCreateNewVaultBlockedByFreeLicense;

        /// <summary>
        /// The refresh is queued before the event handlers are attached. Any disk event that
        /// arrives later queues a further refresh behind it.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            UpdateVaultListAsync();

            _subscription.OnCryptoDiskMountedEvent += OnCryptoDiskEvent;
            _subscription.OnCryptoDiskUnmountedEvent += OnCryptoDiskEvent;
            _subscription.OnCryptoDiskDeletedEvent += OnCryptoDiskEvent;
            _subscription.OnCryptoDiskCreatedEvent += OnCryptoDiskEvent;
            _subscription.OnFoundExistingCryptoDiskEvent += OnCryptoDiskEvent;
            _subscription.OnCryptoDiskFailedEvent += OnCryptoDiskEvent;
            
            _encryptionFeature.AddHandled(OnEncryptionFeatureStateChanged);
            _encryptionCreateVaultFeature.AddHandled(OnEncryptionFeatureStateChanged);
            // The scenario is loaded from the navigation parameters and tagged with this page. The
            // extend and renew commands later read it through CurrentScenario.
            _purchaseScenarioHolder
                .LoadScenario(navigationContext)
                .AddViewTag("DataEncryptionWelcomePage");
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true means the existing instance is reused for every navigation to this
            // view.
            return true;
        }

        /// <summary>
        /// Mirrors OnNavigatedTo exactly, so disk and feature changes stop triggering refreshes
        /// once the view is left.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _subscription.OnCryptoDiskMountedEvent -= OnCryptoDiskEvent;
            _subscription.OnCryptoDiskUnmountedEvent -= OnCryptoDiskEvent;
            _subscription.OnCryptoDiskDeletedEvent -= OnCryptoDiskEvent;
            _subscription.OnCryptoDiskCreatedEvent -= OnCryptoDiskEvent;
            _subscription.OnFoundExistingCryptoDiskEvent -= OnCryptoDiskEvent;
            _subscription.OnCryptoDiskFailedEvent -= OnCryptoDiskEvent;
            
            _encryptionFeature.RemoveHandled(OnEncryptionFeatureStateChanged);
            _encryptionCreateVaultFeature.RemoveHandled(OnEncryptionFeatureStateChanged);
            _purchaseScenarioHolder.ReleaseScenario();
        }
        
        /// <summary>
        /// A failed add shows an error dialog with UnknownError. The list is refreshed in both
        /// cases.
        /// </summary>
        private void AddExistingVaultToList(string vaultName)
        {
            if (!_service.TryAddExistingVault(vaultName))
                _vaultOperationErrorProcessor.ShowAddExistingVaultErrorDialog(vaultName, VaultOperationResult.UnknownError);
            UpdateVaultListAsync();
        }
        
        /// <summary>
        /// The field is written directly, so no VaultList change is raised here. The loading and
        /// empty flags do raise notifications.
        /// </summary>
        private void InitializeVaultList()
        {
            _vaultList = new ObservableCollection<VaultInfo>();
            IsLoadingVaultList = true;
            IsVaultListEmpty = true;
        }

        /// <summary>
        /// If there is no previous task, or it has finished, the refresh starts on a new task;
        /// otherwise it is chained as a continuation. For example, three disk events in quick
        /// succession produce one started task and two continuations, each run after the one before
        /// it. A continuation created with ContinueWith runs even if the previous refresh threw.
        /// </summary>
        private void UpdateVaultListAsync()
        {
            _lastUpdateVaultListTask = _lastUpdateVaultListTask == null || _lastUpdateVaultListTask.IsCompleted
                ? Task.Factory.StartNew(UpdateVaultList)
                : _lastUpdateVaultListTask.ContinueWith(t => UpdateVaultList());
        }

        /// <summary>
        /// Runs on a background task. The vault paths are read first, the loading and empty flags
        /// are posted to InUiAsync, the VaultInfo objects are built on this task, and then the new
        /// list is posted.
        /// </summary>
        private void UpdateVaultList()
        {
            Trace.TraceInformation("Start updating vault list");
            var vaultList = _service.GetVaultList();
            
            InUiAsync(() =>
            {
                IsLoadingVaultList = true;
                // A path count of zero marks the list empty before the items are built, so the
                // empty-state bindings can update early.
                IsVaultListEmpty = vaultList.Count == 0;
            });

            // One VaultInfo is built per path returned by the service, each carrying that path's
            // vault data from GetVault and the shared services.
            var vaultInfoList = vaultList
                .Select(x => new VaultInfo(x, _service.GetVault(x), _service, _subscription, _viewNavigator, _vaultLocker,
                    _vaultOperationErrorProcessor, _shortcutManager, _notificationDispatcher, _explorerLauncher)).ToList();
          
            InUiAsync(()=>
            {
                // The whole collection is replaced rather than edited, so the VaultList setter
                // raises a single change for the new list.
                VaultList = new ObservableCollection<VaultInfo>(vaultInfoList);
                IsLoadingVaultList = false;
                Trace.TraceInformation(
                    $"Vault list updated. The list is:\n {string.Join("\n", 
                        vaultInfoList.Select(vi => $"File: {vi.FileName}, Directory: {vi.DirectoryName}, State: {vi.State}"))}");
            });
        }

        /// <summary>
        /// The sender and event data are ignored, and every event causes a full reload of the list.
        /// </summary>
        private void OnCryptoDiskEvent(object sender, EventArgs args)
        {
            UpdateVaultListAsync();
        }
        
        private void OnEncryptionFeatureStateChanged(object sender, EventArgs e)
        {
            // The license and availability properties are computed on read, so every property is
            // re-announced to refresh them together.
            RaiseAllPropertiesChanged();
        }
    }
}
