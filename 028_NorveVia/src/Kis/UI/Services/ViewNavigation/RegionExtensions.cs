using System.Collections.Generic;
using System.Linq;
using System.Windows;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using Prism.Regions;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// Provides extension methods for <see cref="IRegion"/>.
    /// </summary>
    public static class RegionExtensions
    {
        /// <summary>
        /// Navigates to the requested View as smart Navigation, updating the contained DataContext with the necessary dependencies
        /// </summary>
        /// <param name="region">The region in which to perform the navigation</param>
        /// <param name="container">The container used to resolve the ViewModel which will be injected in the view</param>
        /// <param name="viewModelDependencyOverrides">optional, overrides for the dependencies passed to the ViewModel's constructor</param>
        /// <exception cref="InvalidNavigationException">Thrown if the navigation did resulted in navigation error.</exception>
        public static void SmartNavigate<TView, TViewModel>(this IRegion region, IUnityContainer container, IEnumerable<ResolverOverride> viewModelDependencyOverrides)
            where TView : FrameworkElement
        {
            // All three arguments are checked before anything is resolved, so a null leaves the
            // region untouched.
            Guard.ArgumentIsNotNull(region, nameof(region));
            Guard.ArgumentIsNotNull(container, nameof(container));
            Guard.ArgumentIsNotNull(viewModelDependencyOverrides, nameof(viewModelDependencyOverrides));

            // The overrides go to the view model's constructor only.
            var view = container.ResolveView < TView, TViewModel>(viewModelDependencyOverrides);
            // The view is added before navigating, so the region already holds this instance, with
            // its view model set, when SmartNavigate<TView> runs.
            region.Add(view);
            region.SmartNavigate<TView>();
        }

        /// <summary>
        /// Navigates to the requested View as smart Navigation, updating the contained DataContext with the necessary dependencies
        /// </summary>
        /// <param name="region">The region in which to perform the navigation.</param>
        /// <param name="container">The container used to resolve the ViewModel which will be injected in the view.</param>
        /// <param name="arg">The argument that will be used when resolving the ViewModel.</param>
        public static void SmartNavigate<TView, TViewModel, TArg>(this IRegion region, IUnityContainer container, TArg arg)
            where TView : FrameworkElement
            => region.EnsureArgumentIsNotNull(nameof(region))
                     .SmartNavigate<TView, TViewModel>(
                        container.EnsureArgumentIsNotNull(nameof(container)),
                        new[] { new DependencyOverride<TArg>(arg) });

        /// <summary>
        /// Finds the current ViewModel in the region. This takes the Active view and returns the associated DataContext.
        /// </summary>
        public static object GetActiveViewModel(this IRegion region)
        {
            Guard.ArgumentIsNotNull(region, nameof(region));

            // SingleOrDefault throws InvalidOperationException when the region has more than one
            // active view. No active view, or one that is not a FrameworkElement, gives null.
            var view = region.ActiveViews.SingleOrDefault() as FrameworkElement;
            return view?.DataContext;
        }
    }
}
