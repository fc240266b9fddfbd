#nullable enable

using System;
using System.Linq;
using System.Windows;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation
{
    /// <summary>
    /// Вспомогательный класс для реализации запуска любых методов в обработчиках событий навигации (например, OnNavigateTo)
    /// </summary>
    public static class RegionNavigationServiceExtensions
    {
        /// <summary>
        /// Выполняет метод OnNavigatedTo для активного view в регионе. Если его нет - ничего не делает.
        /// </summary>
        /// <param name="service">Сервис навигации.</param>
        /// <param name="regionName">Название региона навигации.</param>
        /// <param name="uri">Uri в рамках которого выполняется навигация.</param>
        public static void NavigateToRegion(this IRegionNavigationService service, string regionName, Uri uri)
        {
            ExecuteOnActiveView(service, regionName, uri, true);
        }

        /// <summary>
        /// Выполняет метод OnNavigatedFrom для активного view в регионе. Если его нет - ничего не делает.
        /// </summary>
        /// <param name="service">Сервис навигации.</param>
        /// <param name="regionName">Название региона навигации.</param>
        /// <param name="uri">Uri в рамках которого выполняется навигация.</param>
        public static void NavigateFromRegion(this IRegionNavigationService service, string regionName, Uri uri)
        {
            ExecuteOnActiveView(service, regionName, uri, false);
        }

        /// <summary>
        /// regionName selects a region from the manager that owns service's region, so it may name
        /// a region other than service.Region.
        /// </summary>
        private static void ExecuteOnActiveView(IRegionNavigationService service, string regionName, Uri uri, bool navigationTo)
        {
            IRegionManager regionManager = service.Region.RegionManager;
            IRegion region = regionManager.Regions[regionName];
            // Only the first active view receives the call; in a region with several active views
            // the others are skipped.
            object? activeView = region.ActiveViews.FirstOrDefault();

            if (activeView != null)
            {
                var navigationContext = new NavigationContext(region.NavigationService, uri);
                // The callback goes to the view's DataContext; views whose DataContext does not
                // implement INavigationAware are skipped silently.
                activeView.As<FrameworkElement>()
                    .Lift(fe => fe.DataContext as INavigationAware)
                    .Do(
                        n =>
                            {
                                if (navigationTo)
                                {
                                    n.OnNavigatedTo(navigationContext);
                                }
                                else
                                {
                                    n.OnNavigatedFrom(navigationContext);
                                }
                            });
            }
        }
    }
}
