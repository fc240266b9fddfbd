/*
 * Moves backward through the Prism navigation journal of one named region, fixed at construction.
 * Each guarded back step in GoBack(IRegionNavigationService) does three things in order. It raises
 * BackHandler so subscribers can cancel. It then calls the journal's GoBack and counts success
 * only if the current entry's Uri changed. On success it announces the first active view through
 * ViewNavigationEvents. GoBack(), GoBackInRegion and GoBack(targetUri) are built on that step.
 * GoBackWhileCan and GoAway call the journal directly and skip both the handler and the
 * notification.
 */
using System;
using System.ComponentModel;
using System.Linq;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using Prism.Regions;

namespace NorveVia.UI.Common.Services
{
    /// <summary>
    /// Internal navigation service.
    /// Helper to handle regions with delegates for IRegionNavigationService.GoBack from region extensions 
    /// This service also provide a possibility to subscribe onto BackHandler.  
    /// </summary>
    public sealed class BackNavigationService : INavigationService
    {
        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check; a subscriber
        /// sets Cancel to veto the step.
        /// </summary>
        public event CancelEventHandler BackHandler = (sender, args) => { };

        private readonly string _regionName;
        private readonly IRegionManager _regionManager;
        private readonly ViewNavigationEvents _viewNavigationEvents;
        private ComponentTracer Tracer { get; }

        public BackNavigationService(ViewNavigationEvents viewNavigationEvents, IRegionManager regionManager, string regionName)
        {
            _regionManager = Guard.EnsureArgumentIsNotNull(regionManager);
            _regionName = Guard.EnsureArgumentIsNotNullOrWhiteSpace(regionName, $"{nameof(regionName)} must not be null or white space");
            _viewNavigationEvents = Guard.EnsureArgumentIsNotNull(viewNavigationEvents);
            Tracer = ComponentTracer.Get(CoreTraceComponents.Navigation, this);
        }

        /// <summary>
        /// Checks that the region is registered before indexing it, so it reports false rather than
        /// looking up a missing region.
        /// </summary>
        public bool CanGoBack => _regionManager.Regions.ContainsRegionWithName(_regionName) && _regionManager.Regions[_regionName].NavigationService.Journal.CanGoBack;

        public void GoAway() => _regionManager.Regions[_regionName].NavigationService.Journal.GoBack();

        public void GoBackWhileCan(IRegionNavigationService? navigationService)
        {
            if (navigationService == null)
            {
                return;
            }
            var journal = navigationService.Journal;
            while (journal.CanGoBack)
            {
                var entry = journal.CurrentEntry;
                journal.GoBack();
                if (journal.CurrentEntry == entry)
                {
                    // to prevent infinite loop, if CanGoBack, but GoBack without change preview entry
                    return;
                }
            }
        }

        public bool GoBack(string targetUri)
        {
            var navigationService = _regionManager.Regions[_regionName].NavigationService;
            var journal = navigationService.Journal;
            // Steps back one entry at a time until the current entry's Uri string equals
            // targetUri. If a step is canceled, impossible or leaves the Uri unchanged, it returns
            // false and the journal stays wherever it stopped. Returns true at once if the current
            // entry already matches.
            while (journal.CurrentEntry?.Uri?.ToString() != targetUri)
            {
                if (!GoBack())
                    return false;
            }
            return true;
        }

        public bool GoBack()
        {
            return GoBack(_regionManager.Regions[_regionName].NavigationService);
        }

        public bool GoBackInRegion(string regionName)
        {
            return GoBack(_regionManager.Regions[regionName].NavigationService);
        }

        public bool GoBack(IRegionNavigationService? navigationService)
        {
            if (navigationService == null || !navigationService.Journal.CanGoBack)
            {
                return false;
            }

            var journal = navigationService.Journal;
            // Captured so that a back step leaving the Uri unchanged counts as failure; the loop
            // in GoBack(targetUri) relies on this to end.
            var startedEntryUri = journal.CurrentEntry?.Uri;
            var eventArgs = new CancelEventArgs();
            // Subscribers run before the journal moves and receive the journal as sender.
            BackHandler(journal, eventArgs);
            Tracer.TraceMethodInfo($"Internal back in region is applied: Cancel = {eventArgs.Cancel}");
            if (eventArgs.Cancel)
            {
                return false;
            }

            journal.GoBack();
            if (journal.CurrentEntry?.Uri == startedEntryUri)
            {
                Tracer.TraceMethodInfo("Target view isn't changed");
                return false;
            }

            // Only the first active view is notified; with no active view the step still returns
            // true.
            var currentView = navigationService.Region.ActiveViews.FirstOrDefault();
            if (currentView != null)
            {
                _viewNavigationEvents.NotifyNavigatedBackToView(currentView);
            }
            return true;
        }
    }
}
