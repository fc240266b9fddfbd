/*
 * Decides whether navigation to a view type in the main window is blocked, and shows whatever is
 * blocking it. There are two sources of blocking: a registry that maps a view type to an action
 * which activates that view, kept by the register and unregister methods, and the startup action's
 * NeedCheckStartup flag combined with a whitelist of view types. The blocking check first waits on
 * the navigation locker, then decides inside Executers.InUiSync. Registered blocking views take
 * priority, then the startup rule, then the base class. ShowNavigationBlockingView follows the
 * same order: it invokes a registered view's action, or else shows the startup window.
 */
namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Activation.MasterLicenseDowngradedToFree.View;
    using Activation.TrySaas.View;
    using UI.StartActions;
    using NorveVia.UI.Core.Navigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Threading.Executing;
    using Platform.UI.Shell.Services.ViewNavigation;

    /// <summary>
    /// Основной класс блокирующий переход в основное окно до полной загрузки
    /// </summary>
    public sealed class MainWindowNavigationBlockingView : MainWindowNavigationBlockingViewBase, INavigationBlockingViewWhiteList
    {
        /// <summary>
        /// Окно не может быть успешно визуализировано до прохождения стартовых диалогов
        /// в этом случае в белый список добавляются окна вхождения в демопериод и 
        /// для разблокировки которого и нужно проходить стартовые окна
        /// </summary>
        private readonly HashSet<Type> _viewsWhiteList =
            new HashSet<Type>
            {
                typeof(MasterLicenseDowngradedToFreePage),
                typeof(TrialOrFreeSaasActivationWizard)
            };

        /// <summary>
        /// Wrapped in Lazy so the factory creates the startup action only when it is first needed.
        /// </summary>
        private readonly Lazy<ShowProductWindowStartupAction> _showProductWindowStartupAction;

        /// <summary>
        /// Keyed by view type, and each key holds only one action.
        /// </summary>
        private readonly ConcurrentDictionary<Type, Action> _navigationBlockingView =
            new ConcurrentDictionary<Type, Action>();

        private readonly NavigationLockerService _navigationLockerService;

        /// <summary>
        /// Создаёт объект <see cref="MainWindowNavigationBlockingView"/>
        /// </summary>
        /// <param name="showProductWindowStartupAction">Действие запуска стартовых окон</param>
        /// <param name="navigationLockerService">Объект управления блокировкой навигации по интерфейсу</param>
        public MainWindowNavigationBlockingView(
            Func<ShowProductWindowStartupAction> showProductWindowStartupAction,
            NavigationLockerService navigationLockerService)
        {
            Guard.ArgumentIsNotNull(showProductWindowStartupAction, nameof(showProductWindowStartupAction));
            Guard.ArgumentIsNotNull(navigationLockerService, nameof(navigationLockerService));
            _navigationLockerService = navigationLockerService;
            // The factory passed to the constructor becomes the Lazy's value factory.
            _showProductWindowStartupAction = new Lazy<ShowProductWindowStartupAction>(showProductWindowStartupAction);
        }

        /// <inheritdoc/>
        public void RegisterNavigationBlockingView<TView>(Action activateBlockingView) where TView: FrameworkElement
        {
            var viewType = typeof(TView);
            // The indexer overwrites, so registering the same view type again replaces its earlier
            // action.
            _navigationBlockingView[viewType] = activateBlockingView;
            NavigationTrace.Tracer.TraceInformation($"NavigationBlockingView: registered blocking view {viewType.FullName}");
        }

        /// <inheritdoc/>
        public void UnregisterNavigationBlockingView<TView>() where TView: FrameworkElement
        {
            var viewType = typeof(TView);
            // Unregistering a type that was never registered does nothing apart from the trace.
            _navigationBlockingView.TryRemove(viewType, out _);
            NavigationTrace.Tracer.TraceInformation($"NavigationBlockingView: unregister blocking view {viewType.FullName}");
        }

        /// <inheritdoc/>
        public override bool IsNavigationToViewBlocked<TView>(bool checkStartupViews)
        {
            // This wait runs before the UI-thread call, so the check cannot start until the locker
            // allows navigation.
            _navigationLockerService.WaitForNavigationAllowed();
            return Executers.InUiSync(() =>
            {
                if (_navigationBlockingView.Any())
                {
                    NavigationTrace.Tracer.TraceInformation($"NavigationBlockingView: trying navigate to {typeof(TView).FullName}, " +
                        $"has blocking view {string.Join("; ", _navigationBlockingView.Keys.Select(t => t.FullName))}");
                    // While any blocking view is registered, every target is blocked except those
                    // views themselves. Example: with A registered, navigating to A returns false
                    // and navigating to B returns true.
                    return !_navigationBlockingView.ContainsKey(typeof(TView));
                }
                /* Здесь должна быть блокировка всех винд за выключением белого списка,
                * блокировка нужна в том случае если стартовые окна завершились,
                * но инициализация еще не закончена. Показывать стартовые вины не нужно*/
                var needBlockNavigation = _showProductWindowStartupAction.Value.NeedCheckStartup &&
                                          !_viewsWhiteList.Contains(typeof(TView)) &&
                                          checkStartupViews;
                // Blocking happens only when startup checks are pending, the target is not
                // whitelisted, and the caller asked for startup views to be checked.
                if (needBlockNavigation)
                {
                    NavigationTrace.Tracer.TraceInformation(
                        $"NavigationBlockingView: navigation to {typeof(TView).FullName} is blocked");
                    return true;
                }

                // The base class decides only when neither rule above has blocked the navigation.
                return base.IsNavigationToViewBlocked<TView>(checkStartupViews);
            });
        }

        /// <inheritdoc />
        public override bool ShowNavigationBlockingView(bool checkStartupViews)
        {
            return Executers.InUiSync(() =>
            {
                if (_navigationBlockingView.Any())
                {
                    // Only one registered action runs, chosen by the dictionary's enumeration
                    // order. True is returned even if that action is null.
                    _navigationBlockingView.FirstOrDefault().Value?.Invoke();
                    return true;
                }

                if (checkStartupViews)
                {
                    var needCheckStartup = _showProductWindowStartupAction.Value.NeedCheckStartup;
                    NavigationTrace.Tracer.TraceInformation($"NavigationBlockingView: need to check startup view: {needCheckStartup}");
                    if (needCheckStartup)
                    {
                        // The result of showing the startup window becomes the result here, and
                        // its out value is discarded.
                        return _showProductWindowStartupAction.Value.ShowStartupWindow(out _);
                    }

                    return false;
                }

                NavigationTrace.Tracer.TraceInformation($"No need to check startup views");
                return false;
            });
        }

        /// <inheritdoc/>
        public void AddToWhiteList<TViewType>() where TViewType : FrameworkElement
        {
            var viewType = typeof(TViewType);
            Guard.ArgumentIsNotNull(viewType, nameof(viewType));
            // Adding a type that is already present has no effect. The whitelist matters only when
            // a startup check is pending.
            _viewsWhiteList.Add(viewType);
        }
    }
}
