// Stand-in for the navigation-aware dispatch hook of the Prism build this project uses: written from this project's callers.
using System.Linq;

namespace Prism.Regions
{
    /// <summary>
    /// Tells a view and its view model that navigation reached them or left them.
    /// </summary>
    public interface INavigationAwareDispatcher
    {
        void NotifyNavigatedTo(object item, NavigationContext navigationContext);

        void NotifyNavigatedFrom(object item, NavigationContext navigationContext);
    }

    /// <summary>
    /// The dispatcher that region navigation goes through; an application may set its own before
    /// navigating. By default each <see cref="INavigationAware"/> participant is told.
    /// </summary>
    public static class NavigationAwareDispatcher
    {
        private static INavigationAwareDispatcher _current = new DefaultDispatcher();

        public static INavigationAwareDispatcher Current
        {
            get => _current;
            set => _current = value ?? new DefaultDispatcher();
        }

        private sealed class DefaultDispatcher : INavigationAwareDispatcher
        {
            public void NotifyNavigatedTo(object item, NavigationContext navigationContext)
            {
                foreach (var aware in NavigationParticipants.Of(item).OfType<INavigationAware>())
                    aware.OnNavigatedTo(navigationContext);
            }

            public void NotifyNavigatedFrom(object item, NavigationContext navigationContext)
            {
                foreach (var aware in NavigationParticipants.Of(item).OfType<INavigationAware>())
                    aware.OnNavigatedFrom(navigationContext);
            }
        }
    }
}
