// Stand-in for Prism's region navigation service: written from this project's callers; the real library is not served here.
using System;
using System.Linq;

namespace Prism.Regions
{
    /// <summary>
    /// Navigates one region: finds or creates the view for a URI, activates it, tells the views
    /// involved and records the step in the region's journal.
    /// </summary>
    public interface IRegionNavigationService : INavigateAsync
    {
        IRegion Region { get; set; }

        IRegionNavigationJournal Journal { get; }

        /// <summary>Raised before the active views are asked to confirm.</summary>
        event EventHandler<RegionNavigationEventArgs> Navigating;

        /// <summary>Raised once the target view is active and told.</summary>
        event EventHandler<RegionNavigationEventArgs> Navigated;
    }

    public class RegionNavigationService : IRegionNavigationService
    {
        private readonly IRegionNavigationContentLoader _regionNavigationContentLoader;

        public RegionNavigationService(IRegionNavigationContentLoader regionNavigationContentLoader, IRegionNavigationJournal journal)
        {
            _regionNavigationContentLoader = regionNavigationContentLoader ?? throw new ArgumentNullException(nameof(regionNavigationContentLoader));
            Journal = journal ?? throw new ArgumentNullException(nameof(journal));
            Journal.NavigationTarget = this;
        }

        public IRegion Region { get; set; }

        public IRegionNavigationJournal Journal { get; private set; }

        public event EventHandler<RegionNavigationEventArgs> Navigating;

        public event EventHandler<RegionNavigationEventArgs> Navigated;

        /// <summary>
        /// Runs synchronously unless an active view confirms later. The callback always gets one
        /// result: true, false when a view refused, or the exception when it failed.
        /// </summary>
        public void RequestNavigate(Uri target, Action<NavigationResult> navigationCallback)
        {
            if (navigationCallback == null)
                throw new ArgumentNullException(nameof(navigationCallback));

            var navigationContext = new NavigationContext(this, target);
            try
            {
                if (target == null)
                    throw new ArgumentNullException(nameof(target));
                if (Region == null)
                    throw new InvalidOperationException("The navigation service has no region.");

                Navigating?.Invoke(this, new RegionNavigationEventArgs(navigationContext));

                // Each active view is asked, and then its data context; the first refusal ends the
                // request.
                var confirmers = Region.ActiveViews.ToArray()
                    .SelectMany(NavigationParticipants.Of)
                    .OfType<IConfirmNavigationRequest>()
                    .ToArray();
                Confirm(confirmers, 0, navigationContext, navigationCallback);
            }
            catch (Exception e)
            {
                navigationCallback(new NavigationResult(navigationContext, e));
            }
        }

        private void Confirm(IConfirmNavigationRequest[] confirmers, int index, NavigationContext navigationContext, Action<NavigationResult> navigationCallback)
        {
            if (index == confirmers.Length)
            {
                ExecuteNavigation(navigationContext, navigationCallback);
                return;
            }

            confirmers[index].ConfirmNavigationRequest(navigationContext, canNavigate =>
            {
                if (!canNavigate)
                {
                    navigationCallback(new NavigationResult(navigationContext, false));
                    return;
                }

                try
                {
                    Confirm(confirmers, index + 1, navigationContext, navigationCallback);
                }
                catch (Exception e)
                {
                    navigationCallback(new NavigationResult(navigationContext, e));
                }
            });
        }

        private void ExecuteNavigation(NavigationContext navigationContext, Action<NavigationResult> navigationCallback)
        {
            try
            {
                var view = _regionNavigationContentLoader.LoadContent(Region, navigationContext);

                var journalEntry = new RegionNavigationJournalEntry
                {
                    Uri = navigationContext.Uri,
                    Parameters = navigationContext.Parameters
                };
                Journal.RecordNavigation(journalEntry, true);

                // The views being left are told before the new one becomes active.
                foreach (var activeView in Region.ActiveViews.ToArray())
                {
                    if (!ReferenceEquals(activeView, view))
                        NavigationAwareDispatcher.Current.NotifyNavigatedFrom(activeView, navigationContext);
                }

                Region.Activate(view);

                NavigationAwareDispatcher.Current.NotifyNavigatedTo(view, navigationContext);

                navigationCallback(new NavigationResult(navigationContext, true));
                Navigated?.Invoke(this, new RegionNavigationEventArgs(navigationContext));
            }
            catch (Exception e)
            {
                navigationCallback(new NavigationResult(navigationContext, e));
            }
        }
    }
}
