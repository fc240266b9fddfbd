/*
 * Hosts the support window with its own scoped Prism region manager and a navigation region named
 * "SupportWindowRegion". IsNavigationJournalEmpty reports whether that region can go back, and it
 * is re-announced after every navigation so bindings stay current. Back navigation, whether from
 * the BrowseBack command or a direct GoBack call, is passed to BackNavigationService with the
 * region's navigation service. The region is first indexed in Loaded and GoBack, which both run
 * after InitializeComponent has registered it. Calling GoBack before the window loads would look
 * up a region that may not exist yet.
 */
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using Prism.Regions;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Support.View
{
    public partial class SupportWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Scoped manager created from the injected one; every region lookup in this window goes
        /// through it.
        /// </summary>
        private readonly IRegionManager _regionManager;
        private readonly ViewNavigationEvents _viewNavigationEvents;
        private readonly BackNavigationService _backNavigationService;

        /// <summary>
        /// Returns true when the region is absent or its journal has no earlier entry. For example,
        /// on the first view CanGoBack is false and this returns true.
        /// </summary>
        public bool IsNavigationJournalEmpty
        {
            get
            {
                // Bindings may read this before Loaded, so the region's presence is checked first.
                if (_regionManager.Regions.ContainsRegionWithName("SupportWindowRegion"))
                {
                    return !_regionManager.Regions["SupportWindowRegion"].NavigationService.Journal.CanGoBack;
                }
                return true;
            }
        }

        /// <summary>
        /// The empty default handler lets OnNavigated raise the event without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate
        {
        };

        public SupportWindow(IRegionManager regionManager, ViewNavigationEvents viewNavigationEvents, BackNavigationService backNavigationService)
        {
            Guard.ArgumentIsNotNull(regionManager, "regionManager");
            _regionManager = regionManager.CreateRegionManager();
            // Set before InitializeComponent so regions declared in the markup register with the
            // scoped manager.
            RegionManager.SetRegionManager(this, _regionManager);
            InitializeComponent();
            base.Loaded += SupportWindowLoaded;
            _viewNavigationEvents = Guard.EnsureArgumentIsNotNull(viewNavigationEvents, "viewNavigationEvents");
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService, "backNavigationService");
        }

        /// <summary>
        /// Public entry point for the same back navigation that the BrowseBack binding performs.
        /// </summary>
        public void GoBack()
        {
            IRegion region = _regionManager.Regions["SupportWindowRegion"];
            _backNavigationService.GoBack(region.NavigationService);
        }

        private void SupportWindowLoaded(object sender, RoutedEventArgs e)
        {
            // The subscription is made on Loaded, when the region has been registered.
            _regionManager.Regions["SupportWindowRegion"].NavigationService.Navigated += OnNavigated;
            Window window = this.GetWindow();
            // The binding is added to the window returned by GetWindow, so BrowseBack input there
            // runs GoBack.
            window.CommandBindings.Add(new CommandBinding(NavigationCommands.BrowseBack, delegate (object o, ExecutedRoutedEventArgs args)
            {
                GoBack();
            }));
        }

        private void OnNavigated(object obj, RegionNavigationEventArgs arg)
        {
            // The property has no setter, so each navigation re-announces it for the bindings to
            // re-query CanGoBack.
            PropertyChanged(this, new PropertyChangedEventArgs("IsNavigationJournalEmpty"));
        }
    }
}
