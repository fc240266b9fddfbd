// Stand-in for Prism's region navigation content loader: written from this project's callers; the real library is not served here.
using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;

namespace Prism.Regions
{
    /// <summary>
    /// Gives the view that a navigation request shows in a region.
    /// </summary>
    public interface IRegionNavigationContentLoader
    {
        object LoadContent(IRegion region, NavigationContext navigationContext);
    }

    /// <summary>
    /// Reuses a view of the region whose name matches the request and that accepts it, or else
    /// creates one through the service locator under that name and adds it to the region.
    /// </summary>
    public class RegionNavigationContentLoader : IRegionNavigationContentLoader
    {
        private readonly IServiceLocator _serviceLocator;

        public RegionNavigationContentLoader(IServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator ?? throw new ArgumentNullException(nameof(serviceLocator));
        }

        public object LoadContent(IRegion region, NavigationContext navigationContext)
        {
            if (region == null)
                throw new ArgumentNullException(nameof(region));
            if (navigationContext == null)
                throw new ArgumentNullException(nameof(navigationContext));

            var candidateTargetContract = NavigationContext.GetContract(navigationContext.Uri);

            // A candidate that knows nothing of navigation is taken as it is; a navigation-aware
            // one (view or view model) must accept the request.
            var acceptingCandidates = GetCandidatesFromRegion(region, candidateTargetContract)
                .Where(candidate =>
                {
                    var awareParticipants = NavigationParticipants.Of(candidate).OfType<INavigationAware>().ToArray();
                    return awareParticipants.Length == 0 || awareParticipants.Any(a => a.IsNavigationTarget(navigationContext));
                })
                .ToArray();

            if (acceptingCandidates.Length > 0)
                return acceptingCandidates[0];

            var view = CreateNewRegionItem(candidateTargetContract);
            region.Add(view);
            return view;
        }

        /// <summary>
        /// Views of the region that the contract names: by full or short type name.
        /// </summary>
        protected virtual IEnumerable<object> GetCandidatesFromRegion(IRegion region, string candidateNavigationContract)
        {
            if (region == null)
                throw new ArgumentNullException(nameof(region));

            return region.Views.Where(view =>
                string.Equals(view.GetType().FullName, candidateNavigationContract, StringComparison.Ordinal) ||
                string.Equals(view.GetType().Name, candidateNavigationContract, StringComparison.Ordinal));
        }

        protected virtual object CreateNewRegionItem(string candidateTargetContract)
        {
            var view = _serviceLocator.GetInstance<object>(candidateTargetContract);
            if (view == null)
                throw new InvalidOperationException($"No view is registered under '{candidateTargetContract}'.");
            return view;
        }
    }
}
