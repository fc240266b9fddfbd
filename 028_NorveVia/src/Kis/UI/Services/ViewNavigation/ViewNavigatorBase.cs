using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Services.ViewNavigation.Autotests;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// What every edition's navigator shares: the container, the navigation event, the lookup of
    /// visible views and the navigation to an element or a mark on a page of the main window.
    /// </summary>
    public abstract class ViewNavigatorBase
    {
        protected static readonly ComponentTracer Tracer = ComponentTracer.Get("ViewNavigation");

        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;
        private readonly Lazy<IVisibleViewsController> _visibleViewsController;
        private readonly Lazy<PrismViewNavigationEvents> _viewNavigationEvents;

        protected ViewNavigatorBase(IUnityContainer container)
        {
            Container = Guard.EnsureArgumentIsNotNull(container);

            _navigationInMainWindow = new Lazy<NavigationInMainWindow>(() => Container.Resolve<NavigationInMainWindow>());
            _visibleViewsController = new Lazy<IVisibleViewsController>(() => Container.Resolve<IVisibleViewsController>());
            _viewNavigationEvents = new Lazy<PrismViewNavigationEvents>(() => Container.Resolve<PrismViewNavigationEvents>());
        }

        protected IUnityContainer Container { get; }

        /// <summary>
        /// Raised by the navigation events each time a view is navigated to.
        /// </summary>
        public event EventHandler<ViewNavigationEventArgs> NavigatedToView
        {
            add { _viewNavigationEvents.Value.NavigatedToView += value; }
            remove { _viewNavigationEvents.Value.NavigatedToView -= value; }
        }

        public abstract void ShowSettings(SettingsTabId? settingsTab = null);

        /// <summary>
        /// Opens TPage in the main window; once it is shown, the first TElement on it that the
        /// predicate accepts (any, without one) is brought into view and handed to the action.
        /// </summary>
        public void NavigateToElementOnPageAndDoAction<TPage, TElement>(Action<TElement> action = null,
            Func<TElement, bool> predicate = null, Dictionary<string, object> parameters = null)
            where TPage : FrameworkElement
            where TElement : FrameworkElement
        {
            _navigationInMainWindow.Value.ShowInMainWindow<TPage>(parameters ?? new Dictionary<string, object>(),
                () =>
                {
                    if (TryFindVisibleView(typeof(TPage).FullName) is not FrameworkElement page)
                    {
                        Tracer.TraceWarning($"Page {typeof(TPage).Name} is not visible after navigation");
                        return;
                    }

                    page.WhenLoaded(() =>
                    {
                        var element = page.FindVisualChild(predicate);
                        if (element == null)
                        {
                            Tracer.TraceWarning($"Element {typeof(TElement).Name} is not found on page {typeof(TPage).Name}");
                            return;
                        }

                        element.BringIntoView();
                        action?.Invoke(element);
                    });
                });
        }

        /// <summary>
        /// Opens TPage in the main window and brings the element that carries the mark (its name
        /// or automation id) into view.
        /// </summary>
        public void NavigateToMarkOnPage<TPage>(string markId)
            where TPage : FrameworkElement
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(markId);

            _navigationInMainWindow.Value.ShowInMainWindow<TPage>(new Dictionary<string, object>(),
                () =>
                {
                    if (TryFindVisibleView(typeof(TPage).FullName) is FrameworkElement page)
                        BringMarkIntoView(page, markId);
                });
        }

        /// <summary>
        /// Opens TPage with a TViewModel resolved from the given container (the argument injected),
        /// and brings the mark on it into view.
        /// </summary>
        public void NavigateToMarkOnPage<TPage, TViewModel, TArg>(string markId, IUnityContainer container,
            Dictionary<string, object> parameters, TArg arg)
            where TPage : FrameworkElement
        {
            Guard.ArgumentIsNotNullOrWhiteSpace(markId);
            Guard.ArgumentIsNotNull(container);

            var page = container.Resolve<TPage>();
            page.DataContext = container.Resolve<TViewModel>(new DependencyOverride<TArg>(arg));

            _navigationInMainWindow.Value.ShowInMainWindow(page, parameters ?? new Dictionary<string, object>());
            BringMarkIntoView(page, markId);
        }

        public object FindVisibleView(string viewType) =>
            _visibleViewsController.Value.FindActiveView(viewType);

        public object TryFindVisibleView(string viewType) =>
            _visibleViewsController.Value.TryFindActiveView(viewType);

        /// <summary>
        /// An edition without the agreements window the shell asks for does not show one.
        /// </summary>
        public virtual Task<bool> ShowAcceptAgreementsWindow() => throw new NotSupportedException();

        /// <summary>
        /// An edition without news does not show them.
        /// </summary>
        public virtual void ShowNewsItem(GenericNewsItem news, PurchaseScenario scenario, bool autoOpen = false) =>
            throw new NotSupportedException();

        private static void BringMarkIntoView(FrameworkElement page, string markId) =>
            page.WhenLoaded(() =>
            {
                var mark = page.FindVisualChild<FrameworkElement>(element =>
                    element.Name == markId || AutomationProperties.GetAutomationId(element) == markId);
                if (mark == null)
                {
                    Tracer.TraceWarning($"Mark {markId} is not found on page {page.GetType().Name}");
                    return;
                }

                mark.BringIntoView();
            });
    }
}
