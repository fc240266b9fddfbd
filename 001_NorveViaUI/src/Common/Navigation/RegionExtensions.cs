using System;
using System.Linq;
using System.Windows;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Navigation.AttachedProperties;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation
{
    /// <summary>
    /// Вспомогательный класс для реализации смарт навигации, работы с журналом.
    /// </summary>
    public static class RegionExtensions
    {
        // -------------------------------------
        // Important note:
        //     Please help us to maintain code in proper state.
        //     Don't forget to use escaping to ensure view name uniqueness.
        // -------------------------------------

        /// <summary>
        /// Выполняет смарт навигацию в регионе.
        /// </summary>
        /// <param name="region">Область навигации.</param>
        /// <typeparam name="TView">Тип вью.</typeparam>
        /// <returns>Результат навигации.</returns>
        public static ViewNavigationResult SmartNavigate<TView>(this IRegion region)
            where TView : FrameworkElement
        {
            return region.SmartNavigate(typeof(TView));
        }

        /// <summary>
        /// Выполняет смарт навигацию в регионе.
        /// </summary>
        /// <param name="region">Область навигации.</param>
        /// <param name="viewType">Тип вью.</param>
        /// <returns>Результат навигации.</returns>
        public static ViewNavigationResult SmartNavigate(this IRegion region, Type viewType)
        {
            return region.SmartNavigate(viewType, null);
        }

        /// <summary>
        /// Выполняет смарт навигацию в регионе.
        /// </summary>
        /// <param name="region">Область навигации.</param>
        /// <param name="parameters">Параметры навигации.</param>
        /// <typeparam name="TView">Тип вью.</typeparam>
        /// <returns>Результат навигации.</returns>
        public static ViewNavigationResult SmartNavigate<TView>(this IRegion region, string? parameters)
            where TView : FrameworkElement
        {
            return region.SmartNavigate(typeof(TView), parameters);
        }

        /// <summary>
        /// Выполняет смарт навигацию в регионе.
        /// </summary>
        /// <param name="region">Область навигации.</param>
        /// <param name="viewType">Тип вью.</param>
        /// <param name="parameters">Параметры навигации.</param>
        /// <returns>Результат навигации.</returns>
        public static ViewNavigationResult SmartNavigate(this IRegion region, Type viewType, string? parameters)
        {
            // The escaped wrapped name is the key registered in the container; an unescaped name
            // would not match for replaceable views.
            var viewName = GetWrappedViewFullName(viewType, true);
            // Parameters are appended straight onto the name, so they must already carry their own
            // separator, for example "?id=1".
            return region.SmartNavigate(viewName + parameters?.Trim());
        }

        /// <summary>
        /// Удаляет из истории нужное представление.
        /// Ставиться при переходе на страницу, при переходе с которой не нужно возвращаться. <br/>
        /// 
        /// Например, переход со страницы логина на страницу приложения.
        /// </summary>
        /// <param name="region">Область навигации.</param>
        /// <typeparam name="TView">Тип вью.</typeparam>
        public static void RemoveFromJournal<TView>(this IRegion region)
            where TView : FrameworkElement
        {
            var journal = (RegionNavigationJournal)region.NavigationService.Journal;
            // Removes history entries only; a live instance of the view stays in the region.
            journal.RemoveViewFromHistory(GetWrappedViewFullName<TView>(true));
        }

        /// <summary>
        /// Удаляет View из истории. При возврате происходит переход на следующую активную View, а не на эту.
        /// </summary>
        /// <param name="region">Область навигации.</param>
        /// <typeparam name="TView">Тип вью.</typeparam>
        public static void RemoveView<TView>(this IRegion region)
            where TView : FrameworkElement
        {
            var viewName = GetWrappedViewFullName<TView>(true);
            var journal = (RegionNavigationJournal)region.NavigationService.Journal;
            // The journal entry is removed first, so going back skips this view; afterwards only
            // the first TView instance in the region is removed.
            journal.RemovePage(viewName);

            var viewToRemove = region.Views.OfType<TView>().FirstOrDefault();
            if (viewToRemove != null)
            {
                region.Remove(viewToRemove);
            }
        }

        /// <summary>
        /// Выводит в трассировку стек навигации журнала региона.
        /// </summary>
        /// <param name="region"></param>
        public static void TraceNavigationStack(this IRegion region)
        {
            var journal = (RegionNavigationJournal)region.NavigationService.Journal;
            journal.TraceNavigationStack();
        }

        /// <summary>
        /// Возвращает полное имя типа вью, а для заменяемого вью - имя обёртки IViewReplacer
        /// (экранированное, если <paramref name="escaped"/> = true).
        /// </summary>
        /// <typeparam name="TView"></typeparam>
        /// <param name="escaped"></param>
        /// <returns></returns>
        public static string GetWrappedViewFullName<TView>(bool escaped = false)
        {
            return GetWrappedViewFullName(typeof(TView), escaped);
        }

        /// <summary>
        /// В случае если имеется обертка - вернет только ее, если нет - вернет текущий тип.
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public static Type GetWrapperInterfaceOrViewType(this object view)
        {
            // Uses the concrete runtime type, so a view that implements IViewReplacer<> reports
            // that interface instead.
            var viewType = view.GetType();
            // Lookup by simple generic name matches any IViewReplacer<> closure; it would throw if
            // the type implemented more than one.
            var protectType = viewType.GetInterface(typeof(IViewReplacer<>).Name); //ищем обёртку

            return protectType ?? viewType; // возвращаем обёртку в случае если она найдена. Возвращаем view если нет

        }

        /// <summary>
        /// Возвращает полное имя типа вью, а для заменяемого вью - имя обёртки IViewReplacer
        /// (экранированное, если <paramref name="escaped"/> = true).
        /// </summary>
        /// <param name="viewType"></param>
        /// <param name="escaped"></param>
        /// <returns></returns>
        public static string GetWrappedViewFullName(this Type viewType, bool escaped = false)
        {
            Guard.ArgumentIsNotNull(viewType, nameof(viewType));

            string viewName = viewType.FullName!;
            // Only types marked directly with the attribute are wrapped; the attribute is not
            // inherited by subclasses.
            if (viewType.IsDefined(typeof(ReplaceableViewAttribute), false))
            {
                Type protectType = typeof(IViewReplacer<>).MakeGenericType(viewType);
                viewName = escaped
                            ? ClassNameEscapeHelper.GetEscapedName(protectType)
                            : protectType.FullName!;
            }

            return viewName;
        }

        private static ViewNavigationResult SmartNavigate(this IRegion region, string viewName)
        {
            var journal = (RegionNavigationJournal)region.NavigationService.Journal;
            // The name is used as a relative Uri, so names that are not valid in a relative Uri
            // throw UriFormatException.
            return journal.SmartNavigate(new Uri(viewName, UriKind.Relative));
        }
    }
}
