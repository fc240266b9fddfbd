/*
 * Hosts a feedback window with its own scoped Prism region manager and a single navigation region
 * named "FeedbackWindowRegion". The window exposes whether that region's navigation journal has
 * anything to go back to, so the markup can bind to it. After the window loads, it subscribes to
 * the region's navigation events and adds a BrowseBack command binding that routes back navigation
 * through BackNavigationService. The region is first touched in Loaded, which runs after
 * InitializeComponent has registered it.
 */
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using Prism.Regions;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Support.View
{
    public partial class FeedbackWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Scoped manager created from the injected one; every region lookup in this window goes
        /// through it.
        /// </summary>
        private readonly IRegionManager _regionManager;
        private readonly BackNavigationService _backNavigationService;

        /// <summary>
        /// Returns true whenever back navigation is impossible, including before the region exists.
        /// For example, after navigating from a first view to a second, CanGoBack is true and this
        /// returns false.
        /// </summary>
        public bool IsNavigationJournalEmpty
        {
            get
            {
                // Bindings can read this before Loaded, so the region's presence is checked
                // instead of indexing straight in.
                if (_regionManager.Regions.ContainsRegionWithName("FeedbackWindowRegion"))
                {
                    return !_regionManager.Regions["FeedbackWindowRegion"].NavigationService.Journal.CanGoBack;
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

        public FeedbackWindow(IRegionManager regionManager, BackNavigationService backNavigationService)
        {
            Guard.ArgumentIsNotNull(regionManager, "regionManager");
            _backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService, "backNavigationService");
            // Scoping keeps this window's regions apart from those of the injected manager.
            _regionManager = regionManager.CreateRegionManager();
            // This happens before InitializeComponent so regions declared in the markup register
            // with the scoped manager.
            RegionManager.SetRegionManager(this, _regionManager);
            InitializeComponent();
            base.Loaded += FeedbackWindowLoaded;
        }

        private void FeedbackWindowLoaded(object sender, RoutedEventArgs e)
        {
            // Navigated is the only trigger that refreshes IsNavigationJournalEmpty.
            _regionManager.Regions["FeedbackWindowRegion"].NavigationService.Navigated += OnNavigated;
            Window window = this.GetWindow();
            window.CommandBindings.Add(new CommandBinding(NavigationCommands.BrowseBack, delegate (object o, ExecutedRoutedEventArgs args)
            {
                GoBackCommandExecute();
            }));
        }

        private void OnNavigated(object obj, RegionNavigationEventArgs arg)
        {
            // The property has no setter, so each completed navigation re-announces it for the
            // bindings to re-query CanGoBack.
            PropertyChanged(this, new PropertyChangedEventArgs("IsNavigationJournalEmpty"));
        }

        private void GoBackCommandExecute()
        {
            // Back navigation is delegated instead of calling the journal directly.
            _backNavigationService.GoBack(_regionManager.Regions["FeedbackWindowRegion"].NavigationService);
        }
    }
}
