using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.UI.Common
{
    /// <summary>
    /// A view model of a region's view that is told when the region navigates to it and away from it;
    /// the same instance serves every navigation to its view.
    /// </summary>
    public abstract class NavigationAwareObject : BaseViewModel, INavigationAware
    {
        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext) => OnNavigatedTo(navigationContext);

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext) => OnNavigatedFrom(navigationContext);

        protected abstract void OnNavigatedTo(NavigationContext navigationContext);

        protected abstract void OnNavigatedFrom(NavigationContext navigationContext);
    }
}
