/*
 * Sorts the protection components produced by a factory into available and unavailable lists and
 * exposes views of all components filtered by group. The constructor wires every group view to
 * _allComponents and then starts a fill. A fill clears every list, hands the factory output to
 * LazyCollectionEnumerator with AddComponentToCollection as the per-item callback, and on
 * completion logs the list and raises ComponentCollectionUpdated.
 * CheckComponentListAndUpdateItIfNecessaryAsync refills only when the factory output differs from
 * the current list. Navigating to and from the page loads and releases a purchase scenario.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Data;
using System.Windows.Threading;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
    public sealed class ProtectionComponentCollectionViewModel : BaseViewModel, INavigationAware
    {
        private bool _isAnyUnavailableComponents;

        private readonly BaseProtectionSettingsViewModelFactory _factory;
        private readonly ProductType _productType;
        /// <summary>
        /// Decided by the first installed but unavailable component of a fill, and reset to Unknown
        /// when each fill starts.
        /// </summary>
        private ComponentBlockReason _blockReason;
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Settings");
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;

        public ObservableCollection<ProtectionComponentViewModel> AvailableComponent { get; } =
            new ObservableCollection<ProtectionComponentViewModel>();

        public ObservableCollection<ProtectionComponentViewModel> UnavailableComponent { get; } =
            new ObservableCollection<ProtectionComponentViewModel>();

        /// <summary>
        /// Holds every component from the factory, installed or not. Each group view uses it as its
        /// source, and its filter keeps only components that are in AvailableComponent or
        /// UnavailableComponent.
        /// </summary>
        private readonly ObservableCollection<ProtectionComponentViewModel> _allComponents =
            new ObservableCollection<ProtectionComponentViewModel>();

        public event Action ComponentCollectionUpdated;

        public ProtectionComponentCollectionViewModel(BaseProtectionSettingsViewModelFactory factory, PurchaseScenarioHolder purchaseScenarioHolder, ProductType productType)
        {
            factory.ArgumentIsNotNull();
            purchaseScenarioHolder.ArgumentIsNotNull();

            _factory = factory;
            _productType = productType;
            _purchaseScenarioHolder = purchaseScenarioHolder;

            InitializeCollections();
            UpdateAsync();
        }

        public CollectionViewSource EssentialProtectionComponents { get; private set; }
        public CollectionViewSource AdvancedProtectionComponents { get; private set; }
        public CollectionViewSource SecurityControlComponents { get; private set; }
        public CollectionViewSource DataEncryptionComponents { get; private set; }
        public CollectionViewSource DataProtectionComponents { get; private set; }
        public CollectionViewSource DetectionAndResponseComponents { get; private set; }
        public CollectionViewSource KsvlaComponents { get; set; }

        public bool IsAnyUnavailableComponents
        {
            get
            {
                return _isAnyUnavailableComponents;
            }
            set
            {
                _isAnyUnavailableComponents = value;
                RaisePropertyChanged(nameof(IsAnyUnavailableComponents));
            }
        }

        public ComponentBlockReason BlockReason
        {
            get
            {
                return _blockReason;
            }
            private set
            {
                // Equal values are ignored, so no redundant change notification is raised.
                if (value == _blockReason)
                    return;

                _blockReason = value;

                RaisePropertyChanged(nameof(BlockReason));
            }
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Each visit loads or creates a purchase scenario from the navigation context and tags
            // it with this page's view tag; OnNavigatedFrom releases it.
            _purchaseScenarioHolder.LoadOrCreateScenario(navigationContext)
                .AddViewTag("ProtectionSettingsPage");
        }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _purchaseScenarioHolder.ReleaseScenario();
        }

        public void CheckComponentListAndUpdateItIfNecessaryAsync()
        {
            InUiAsync(() =>
            {
                // Compares the current list element by element with a fresh factory result, using
                // the components' equality. An unchanged set in the same order skips the rebuild;
                // any difference in count, order or element clears and refills every list.
                if (!_allComponents.SequenceEqual(_factory.Create()))
                    UpdateAsync();
            });
        }

        /// <summary>
        /// Clearing happens immediately in this call; only the adding of components goes through
        /// LazyCollectionEnumerator, whose completion callback logs the full list and raises
        /// ComponentCollectionUpdated.
        /// </summary>
        private void UpdateAsync()
        {
            Trace.TraceInformation($"Start protection components updating");
            // All state is reset first, so a refill never mixes old and new components or keeps a
            // block reason from an earlier fill.
            IsAnyUnavailableComponents = false;
            BlockReason = ComponentBlockReason.Unknown;
            UnavailableComponent.Clear();
            AvailableComponent.Clear();
            _allComponents.Clear();
            LazyCollectionEnumerator.InterateInUiThread(_factory.Create(), AddComponentToCollection,
                DispatcherPriority.Loaded, () =>
                {
                    Trace.TraceInformation($"Protection components updated:\n{string.Join("\n", _allComponents)}");
                    ComponentCollectionUpdated?.Invoke();
                });
        }

        /// <summary>
        /// Components that are not installed go only into _allComponents, and the group filters
        /// hide them because they are in neither list. For example, an installed but unavailable
        /// component goes into UnavailableComponent and may set BlockReason.
        /// </summary>
        private void AddComponentToCollection(ProtectionComponentViewModel componentViewModel)
        {
            if (componentViewModel.IsComponentInstalled)
            {
                if (componentViewModel.IsComponentAvailable)
                {
                    Trace.TraceInformation($"Adding {componentViewModel.Type} component as available");
                    AvailableComponent.Add(componentViewModel);
                }
                else
                {
                    Trace.TraceInformation($"Adding {componentViewModel.Type} component as unavailable");
                    UnavailableComponent.Add(componentViewModel);
                    SetBlockReason(componentViewModel);
                }
            }

            // Recomputed after each component, so the flag turns true as soon as the first
            // unavailable one arrives.
            IsAnyUnavailableComponents = UnavailableComponent.Any();
            // Added last so that, when the group views filter the new item, it is already in its
            // available or unavailable list and can pass IsComponentExists.
            _allComponents.Add(componentViewModel);
        }

        /// <summary>
        /// Only the first unavailable component decides: NotLicensed maps to LicenseExpired and any
        /// other reason maps to Deactivated.
        /// </summary>
        private void SetBlockReason(ProtectionComponentViewModel componentViewModel)
        {
            if (BlockReason != ComponentBlockReason.Unknown)
                return;

            BlockReason = componentViewModel.DisabledReason == ProductFeatures.DisabledFeatureReason.NotLicensed
                ? ComponentBlockReason.LicenseExpired
                : ComponentBlockReason.Deactivated;
        }

        /// <summary>
        /// The views share _allComponents as their source but each has its own filter: a component
        /// shows only when its Group matches and IsComponentExists passes.
        /// </summary>
        private void InitializeCollections()
        {
            _allComponents.CollectionChanged += UpdateCollections;

            EssentialProtectionComponents = new CollectionViewSource { Source = _allComponents };
            EssentialProtectionComponents.View.Filter = item =>
                IsComponentInGroup((ProtectionComponentViewModel) item, ProtectionComponentGroup.Essential);

            AdvancedProtectionComponents = new CollectionViewSource { Source = _allComponents };
            AdvancedProtectionComponents.View.Filter = item =>
                IsComponentInGroup((ProtectionComponentViewModel) item, ProtectionComponentGroup.Advanced);

            SecurityControlComponents = new CollectionViewSource { Source = _allComponents };
            SecurityControlComponents.View.Filter = item =>
                IsComponentInGroup((ProtectionComponentViewModel) item, ProtectionComponentGroup.SecurityControl);

            DataEncryptionComponents = new CollectionViewSource { Source = _allComponents };
            DataEncryptionComponents.View.Filter = item =>
                IsComponentInGroup((ProtectionComponentViewModel) item, ProtectionComponentGroup.DataEncryption);

            DataProtectionComponents = new CollectionViewSource { Source = _allComponents };
            DataProtectionComponents.View.Filter = item =>
                IsComponentInGroup((ProtectionComponentViewModel) item, ProtectionComponentGroup.DataProtection);

            DetectionAndResponseComponents = new CollectionViewSource { Source = _allComponents };
            DetectionAndResponseComponents.View.Filter = item =>
                IsComponentInGroup((ProtectionComponentViewModel) item, ProtectionComponentGroup.DetectionAndResponse);

            KsvlaComponents = new CollectionViewSource { Source = _allComponents };
            KsvlaComponents.View.Filter = item =>
                IsComponentInGroup((ProtectionComponentViewModel) item, ProtectionComponentGroup.Ksvla);
        }

        /// <summary>
        /// Runs on every change of _allComponents so that bindings re-read the group view
        /// properties.
        /// </summary>
        private void UpdateCollections(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(EssentialProtectionComponents));
            RaisePropertyChanged(nameof(AdvancedProtectionComponents));
            RaisePropertyChanged(nameof(SecurityControlComponents));
            RaisePropertyChanged(nameof(DataProtectionComponents));
            RaisePropertyChanged(nameof(DataEncryptionComponents));
            RaisePropertyChanged(nameof(DetectionAndResponseComponents));
        }

        private bool IsComponentInGroup(ProtectionComponentViewModel componentVm, ProtectionComponentGroup group) =>
            componentVm.Group == group && IsComponentExists(componentVm);

        /// <summary>
        /// On Windows Server only available components appear in the group views; on other product
        /// types unavailable ones appear too. Example: an installed but unlicensed component shows
        /// on a non-server product but not on a server.
        /// </summary>
        private bool IsComponentExists(ProtectionComponentViewModel componentVm)
        {
            if (_productType == ProductType.WindowsServer)
                return AvailableComponent.Contains(componentVm);

            return AvailableComponent.Contains(componentVm) || UnavailableComponent.Contains(componentVm);
        }
    }
}
