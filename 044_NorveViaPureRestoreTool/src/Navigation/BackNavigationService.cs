/*
 * Moves back through the navigation journal of one Prism region. GoBack first raises BackHandler
 * so any subscriber can cancel, then steps the journal back. It checks that the current entry
 * really changed and tells ViewNavigationEvents which view is now active. GoBack(string) repeats
 * that single step until the journal reaches a given URI, while GoAway steps the journal back with
 * none of these checks, events or notifications.
 */
namespace NorveVia.Pure.RestoreTool.Navigation
{
    using System;
    using System.ComponentModel;
    using System.Linq;

    using NorveVia.Pure.RestoreTool.Common.Navigation;
    using NorveVia.UI.Core.Autotests;
    using NorveVia.UI.Core.Log;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    using Prism.Regions;

    public class BackNavigationService : INavigationService
    {
        private readonly string _regionName;
        private readonly IRegionManager _regionManager;
        private readonly ViewNavigationEvents _viewNavigationEvents;

        /// <summary>
        /// Starts with an empty handler, so raising it never needs a null check.
        /// </summary>
        public event CancelEventHandler BackHandler = (sender, args) => { };

        public BackNavigationService(ViewNavigationEvents viewNavigationEvents, IRegionManager regionManager, string regionName)
        {
            Guard.ArgumentIsNotNull(regionManager, nameof(regionManager));
            Guard.ArgumentIsNotNullOrWhiteSpace(regionName, $"{nameof(regionName)} must not be null or white space", nameof(regionName));
            Guard.ArgumentIsNotNull(viewNavigationEvents, nameof(viewNavigationEvents));

            _regionManager = regionManager;
            _regionName = regionName;
            _viewNavigationEvents = viewNavigationEvents;

            Tracer = ComponentTracer.Get(CoreTraceComponents.Navigation, this);
        }

        /// <summary>
        /// The region is looked up by name only after confirming it exists, so a region that is not
        /// registered gives false rather than indexing a missing name.
        /// </summary>
        public bool CanGoBack => _regionManager.Regions.ContainsRegionWithName(_regionName) &&
                                 _regionManager.Regions[_regionName].NavigationService.Journal.CanGoBack;

        public void GoAway()
        {
            _regionManager.Regions[_regionName].NavigationService.Journal.GoBack();
        }

        public bool GoBack(string targetUri)
        {
            IRegionNavigationService regionNavigationService = _regionManager.Regions[_regionName].NavigationService;
            IRegionNavigationJournal journal = regionNavigationService.Journal;

            // Compares the current entry's URI text with targetUri. For example, with entries A,
            // B, C, current entry C and target "A", two single steps run. A cancelled or failed
            // step returns false and leaves the journal wherever it stopped.
            while (journal.CurrentEntry?.Uri?.ToString() != targetUri)
            {
                if (GoBack() == false)
                {
                    return false;
                }
            }

            return true;
        }

        public bool GoBack()
        {
            if (CanGoBack == false)
            {
                return false;
            }

            IRegionNavigationService regionNavigationService = _regionManager.Regions[_regionName].NavigationService;
            IRegionNavigationJournal journal = regionNavigationService.Journal;
            Uri previousUri = journal.CurrentEntry?.Uri;

            CancelEventArgs args = new CancelEventArgs();
            BackHandler(journal, args);

            Tracer.TraceMethodInfo($"Internal back in region is applied: {nameof(args.Cancel)} = {args.Cancel}");
            if (args.Cancel)
            {
                return false;
            }

            journal.GoBack();

            // An unchanged URI counts as failure, which also keeps the loop in GoBack(string) from
            // spinning when the journal cannot move.
            if (journal.CurrentEntry?.Uri == previousUri)
            {
                Tracer.TraceMethodInfo("Target view isn't changed");
                return false;
            }

            object viewAfterBack = _regionManager.Regions[_regionName].ActiveViews.FirstOrDefault();
            if (viewAfterBack != null)
            {
                _viewNavigationEvents.NotifyNavigatedBackToView(viewAfterBack);
            }

            return true;
        }

        private ComponentTracer Tracer { get; }
    }
}
