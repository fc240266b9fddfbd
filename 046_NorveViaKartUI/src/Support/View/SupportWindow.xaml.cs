/*
 * Hosts the support navigation region under its own scoped region manager, binds browse-back to
 * back navigation in that region, and raises a change notice for IsNavigationJournalEmpty after
 * each navigation so bindings can track whether going back is possible.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using Prism.Regions;

namespace NorveVia.Kart.UI.Support.View
{
    public sealed partial class SupportWindow : Window, INotifyPropertyChanged
    {
        private readonly IRegionManager _regionManager;
        private readonly ViewNavigationEvents _viewNavigationEvents;
        private readonly BackNavigationService _backNavigationService;
        #region INotifyPropertyChanged member

        public event PropertyChangedEventHandler PropertyChanged = (o, e) => { };

        /// <summary>
        /// True when the region is not registered yet or its journal has no earlier entry, so
        /// nothing is indexed before the region exists.
        /// </summary>
        public bool IsNavigationJournalEmpty => !_regionManager.Regions.ContainsRegionWithName("SupportWindowRegion") ||
                                                !_regionManager.Regions["SupportWindowRegion"].NavigationService.Journal.CanGoBack;

        #endregion

        public SupportWindow(IRegionManager regionManager,
            ViewNavigationEvents viewNavigationEvents,
            BackNavigationService backNavigationService)
        {
            // The scoped manager is attached before InitializeComponent so the region declared in
            // the window's markup registers here rather than in the shared manager, keeping this
            // window's navigation journal separate.
            _regionManager = regionManager.EnsureArgumentIsNotNull(nameof(regionManager)).CreateRegionManager();
            RegionManager.SetRegionManager(this, _regionManager);

            InitializeComponent();

            Loaded += SupportWindowLoaded;
            _viewNavigationEvents = viewNavigationEvents.EnsureArgumentIsNotNull(nameof(viewNavigationEvents));
            _backNavigationService = backNavigationService.EnsureArgumentIsNotNull(nameof(backNavigationService));
        }

        public void GoBack()
        {
            var supportRegion = _regionManager.Regions["SupportWindowRegion"];
            _backNavigationService.GoBack(supportRegion.NavigationService);
        }

        private void SupportWindowLoaded(object sender, RoutedEventArgs e)
        {
            // Subscribing on Loaded rather than in the constructor waits until the region exists;
            // GoBack likewise indexes the region and expects it to be registered.
            _regionManager.Regions["SupportWindowRegion"].NavigationService.Navigated += OnNavigated;

            this.GetWindow()?.CommandBindings.Add(
                new CommandBinding(NavigationCommands.BrowseBack, (o, args) => GoBack()));
        }

        private void OnNavigated(object sender, RegionNavigationEventArgs e) =>
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsNavigationJournalEmpty)));
    }
}
