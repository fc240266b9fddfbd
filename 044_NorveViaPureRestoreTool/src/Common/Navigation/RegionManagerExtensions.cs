using System;
using System.Linq;
using System.Windows;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Extensions;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Extensions;
using Prism.Regions;
using Prism.Regions.Behaviors;
using ILog = NorveVia.UI.Framework.Log.ILog;

namespace NorveVia.Pure.RestoreTool.Common.Navigation
{
    /// <summary>
    /// Расширения для <see cref="IRegionManager"/>.
    /// </summary>
    public static class RegionManagerExtensions
    {
        /// <summary>
        /// Region lookup failures are written to the Regions trace component.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get(Log.TraceComponents.Regions);

        /// <summary>
        /// Возвращает активное в <see cref="IRegion"/> представление.
        /// </summary>
        /// <param name="regionManager">Менеджер <see cref="IRegion"/>.</param>
        /// <param name="regionName">Имя региона.</param>
        /// <param name="traceViewFindErrors">
        /// Выводить ли в лог ошибки поиска представления в регионе.
        /// Ошибки поиска представления будут выводиться в независимости от этого параметра, если сработает логгирование отладочной информации с уровнем важности <see cref="ILog.Level.Extra"/>.
        /// </param>
        public static FrameworkElement? FindActiveViewInRegion(this IRegionManager regionManager, string regionName, bool traceViewFindErrors = false)
        {
            //// Немного кода, но зато типизация понятней чем через Func<IViewsCollection, DependencyObject>.
            var view = regionManager.FindActiveViewInRegion(regionName, FindView, traceViewFindErrors);
            // The found view may be a replacer wrapper, so the displayed target view is returned;
            // a non-FrameworkElement result becomes null.
            return UnwrapTargetViewIfNecessary(view) as FrameworkElement;

            // SingleOrDefault throws if the region has more than one active view, so this overload
            // suits single-view regions only.
            static object? FindView(IViewsCollection activeViews) => activeViews.SingleOrDefault();
        }

        /// <summary>
        /// Возвращает активное в <see cref="IRegion"/> представление.
        /// </summary>
        /// <param name="regionManager">Менеджер <see cref="IRegion"/>.</param>
        /// <param name="regionName">Имя региона.</param>
        /// <param name="viewType">Тип активного представления для поиска.</param>
        /// <param name="traceViewFindErrors">
        /// Выводить ли в лог ошибки поиска представления в регионе.
        /// Ошибки поиска представления будут выводиться в независимости от этого параметра, если сработает логгирование отладочной информации с уровнем важности <see cref="ILog.Level.Extra"/>.
        /// </param>
        public static object? FindActiveViewInRegion(this IRegionManager regionManager, string regionName, string viewType, bool traceViewFindErrors = false)
        {
            return regionManager.FindActiveViewInRegion(regionName, FindView, traceViewFindErrors);

            // The first match wins when several active views have the same type.
            object? FindView(IViewsCollection activeViews) => activeViews.FirstOrDefault(view => IsViewOfType(view, viewType));
        }

        /// <summary>
        /// Возвращает активное в <see cref="IRegion"/> представление.
        /// </summary>
        /// <typeparam name="TView">Тип активного представления для поиска.</typeparam>
        /// <param name="regionManager">Менеджер <see cref="IRegion"/>.</param>
        /// <param name="regionName">Имя региона.</param>
        public static TView? FindActiveViewInRegion<TView>(this IRegionManager regionManager, string regionName)
            where TView : FrameworkElement
        {
            Guard.ArgumentIsNotNull(regionManager);
            Guard.ArgumentIsNotNullOrEmpty(regionName, "regionName must not be null or empty", nameof(regionName));

            // The wrapped view's full name is used so a match is found whether the region holds
            // the view or its wrapper.
            string viewTypeFullName = RegionExtensions.GetWrappedViewFullName<TView>();
            var view = regionManager.FindActiveViewInRegion(regionName, viewTypeFullName);
            // Unlike the other overloads, this one always logs a warning for a missing view.
            if (view == null)
            {
                Trace.TraceWarning($"View '{viewTypeFullName}' is not found in region '{regionName}'.");
                return null;
            }

            //// Если страница слишком долго была открыта и контроллер регионов закэшировал
            //// страницу, то бывает так, что страница может содержать обертку над представлением,
            //// поэтому необходимо развернуть обертку.
            var unwrapped = UnwrapTargetViewIfNecessary(view);
            // The view was found but its replacer returned no target.
            if (unwrapped == null)
            {
                Trace.TraceWarning($"Cannot unwrap view '{view.GetType()}'");
                return null;
            }

            var castView = unwrapped as TView;
            // Returns null for a type mismatch instead of throwing; the warning is the only trace
            // of it.
            if (castView == null)
                Trace.TraceWarning($"Unwrapped view '{unwrapped.GetType()}' is not {typeof(TView)}");

            return castView;
        }

        /// <summary>
        /// Удалить представление из истории журнала, если оно присутствует.
        /// Возвращать в представление строку навигации следует учесть, что данный метод не поменяет строку навигации,
        /// т.к. она является свойствами представления, поэтому нужно предварительно вызвать RequestNavigate с пустой строкой запроса.
        /// </summary>
        /// <typeparam name="T">Тип представления.</typeparam>
        /// <param name="regionManager">Менеджер регионов.</param>
        /// <param name="regionName">Имя региона.</param>
        public static void RemoveFromHistory<T>(this IRegionManager regionManager, string regionName)
            where T : FrameworkElement
        {
            Guard.ArgumentIsNotNull(regionManager);
            Guard.ArgumentIsNotNullOrEmpty(regionName);

            // The indexer is used without an existence check, so a missing region name fails here
            // rather than returning silently.
            var region = regionManager.Regions[regionName];
            region.RemoveFromJournal<T>();
        }

        /// <summary>
        /// Находит экземпляр менеджера регионов для заданного <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="dependencyObject">Элемент, для которого будет произведен процесс поиска менеджера регионов.</param>
        public static IRegionManager? FindRegionManager(this DependencyObject dependencyObject)
        {
            Guard.ArgumentIsNotNull(dependencyObject);

            return FindRegionManagerInternal(dependencyObject);
        }

        private static IRegionManager? FindRegionManagerInternal(DependencyObject dependencyObject)
        {
            Guard.ArgumentIsNotNull(dependencyObject);

            // The region manager attached nearest to the element wins over any set higher in the
            // tree.
            var regionManager = RegionManager.GetRegionManager(dependencyObject);

            if (regionManager != null)
            {
                return regionManager;
            }

            var parent = LogicalTreeHelper.GetParent(dependencyObject);

            if (parent == null)
            {
                // An element outside the logical tree, such as a popup's content, jumps to its
                // hosting window. A Window with no parent stops the search, which prevents endless
                // recursion.
                if (dependencyObject is not Window)
                {
                    parent = Window.GetWindow(dependencyObject);
                }

                if (parent == null)
                {
                    return null;
                }
            }

            return FindRegionManagerInternal(parent);
        }

        /// <summary>
        /// Находит имя региона для заданного <see cref="DependencyObject"/>.
        /// </summary>
        /// <param name="dependencyObject">Элемент, для которого будет произведен процесс поиска имени региона.</param>
        public static string? FindRegionName(this DependencyObject dependencyObject)
        {
            Guard.ArgumentIsNotNull(dependencyObject);

            return FindRegionNameInternal(dependencyObject);
        }

        /// <summary>
        /// Возвращает ViewModel представления.
        /// </summary>
        /// <param name="view">Представления.</param>
        public static object? GetViewModel(object view)
        {
            var unwrappedView = UnwrapTargetViewIfNecessary(view);
            // Anything other than a FrameworkElement has no DataContext, so null is returned.
            return unwrappedView is FrameworkElement frameworkElement ? frameworkElement.DataContext : null;
        }

        private static string? FindRegionNameInternal(DependencyObject dependencyObject)
        {
            Guard.ArgumentIsNotNull(dependencyObject);

            // Only the logical tree is walked; unlike region manager lookup, this does not fall
            // back to the window.
            var regionName = RegionManager.GetRegionName(dependencyObject);

            if (regionName != null)
                return regionName;

            var parent = LogicalTreeHelper.GetParent(dependencyObject);

            return parent != null
                ? FindRegionNameInternal(parent)
                : null;
        }

        /// <summary>
        /// Возвращает активное в <see cref="IRegion"/> представление.
        /// </summary>
        /// <param name="regionManager">Менеджер регионов.</param>
        /// <param name="regionName">Имя региона.</param>
        /// <param name="viewSelector">Фильтр, по которому горизонтально выполняется выборка активного представления в регионе.</param>
        /// <param name="traceViewFindErrors">
        /// Выводить ли в лог ошибки поиска представления в регионе.
        /// Ошибки поиска представления будут выводиться в независимости от этого параметра, если сработает логгирование отладочной информации с уровнем важности <see cref="ILog.Level.Extra"/>.
        /// </param>
        private static object? FindActiveViewInRegion(this IRegionManager regionManager, string regionName, Func<IViewsCollection, object?> viewSelector, bool traceViewFindErrors = false)
        {
            Guard.ArgumentIsNotNull(regionManager);
            Guard.ArgumentIsNotNull(regionName);
            Guard.ArgumentIsNotNull(viewSelector);

            // A missing region returns null instead of letting the indexer throw.
            if (!regionManager.Regions.ContainsRegionWithName(regionName))
            {
                if (traceViewFindErrors)
                {
                    Trace.TraceError($"Region collection doesn't contain region {regionName}");
                }

                return null;
            }

            IRegion region = regionManager.Regions[regionName];
            var view = viewSelector(region.ActiveViews);

            if (view == null)
            {
                // The type dumps are built only when no view is found.
                var activeViewTypesDump = string.Join(", ", region.ActiveViews.Select(av => av.GetType().Name));
                var allViewTypesDump = string.Join(", ", region.Views.Select(av => av.GetType().Name));

                if (traceViewFindErrors)
                {
                    // viewSelector prints as a delegate, not as the type searched for; the type
                    // lists carry the useful detail.
                    Trace.TraceError($"Region {regionName} active views doesn't contain view with type {viewSelector}. Active views: {activeViewTypesDump}. All views: {allViewTypesDump}");
                }
            }

            return view;
        }

        private static bool IsViewOfType(object? view, string viewType)
        {
            // This matches on the view's own type, its wrapper interface type or the unwrapped
            // target type, so callers may pass any of the three names.
            return string.Equals(view.GetType().FullName, viewType) ||
                string.Equals(RegionExtensions.GetWrapperInterfaceOrViewType(view).FullName, viewType) ||
                string.Equals(UnwrapTargetViewIfNecessary(view)?.GetType().FullName, viewType);
        }

        /// <summary>
        /// Получить <see cref="IViewReplacer.GetTargetView"/> для <see cref="IViewReplacer"/>.
        /// </summary>
        /// <param name="view">Представление.</param>
        /// <returns>Отображаемое представление.</returns>
        private static object? UnwrapTargetViewIfNecessary(object? view)
        {
            // Views that are not replacers are returned as they are, including null.
            return view is IViewReplacer viewReplacer ? viewReplacer.GetTargetView() : view;
        }
    }
}
