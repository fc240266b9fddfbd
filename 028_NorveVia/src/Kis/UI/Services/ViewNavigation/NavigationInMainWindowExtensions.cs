using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using NorveVia.Kis.UI.Services.Interfaces;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Services.ViewNavigation
{
    /// <summary>
    /// Provides extension methods for <see cref="NavigationInMainWindowBase"/>.
    /// </summary>
    public static class NavigationInMainWindowExtensions
    {
        /// <summary>
        /// Shows the requested view inside the main region of the main window.
        /// </summary>
        /// <typeparam name="T">View type to navigate to.</typeparam>
        /// <param name="navigation">Navigation instance to execute navigaton with.</param>
        /// <param name="view">The view to navigate to.</param>
        /// <param name="parameter">Additional parameters to provide.</param>
        public static void ShowInMainWindow<T>(this NavigationInMainWindowBase navigation, T view, Dictionary<string, object> parameter) where T : FrameworkElement
        {
            // Every overload in this class targets the literal "InnerMainWindowRegion", so the
            // region name has to stay the same across all of them.
            navigation.ShowInMainWindow(view, "InnerMainWindowRegion", parameter);
        }

        /// <summary>
        /// Shows the requested view inside the main region of the main window.
        /// </summary>
        /// <typeparam name="T">View type to navigate to.</typeparam>
        /// <param name="navigation">Navigation instance to execute navigaton with.</param>
        /// <param name="view">The view to navigate to.</param>
        /// <param name="parameters">Additional parameters to provide.</param>
        /// <param name="actionBeforeNavigate">Optional action to be executed before navigation is issued.</param>
        /// <param name="actionAfterNavigate">Optional action to be executed after navigation takes place.</param>
        /// <param name="activateMainWindow">Set to false to prevent the main window to be focused.</param>
        public static void ShowInMainWindow<T>(this NavigationInMainWindowBase navigation, T view, IEnumerable<KeyValuePair<string, string>> parameters = null, Action actionBeforeNavigate = null, Action actionAfterNavigate = null, bool activateMainWindow = true) where T : FrameworkElement
        {
            // T here is the static type of view and is passed on as the navigation type.
            navigation.ShowInMainWindow<T>(view, "InnerMainWindowRegion", parameters, actionBeforeNavigate, actionAfterNavigate, activateMainWindow);
        }

        /// <summary>
        /// Shows the requested view inside the main region of the main window.
        /// </summary>
        /// <typeparam name="T">View type to navigate to.</typeparam>
        /// <param name="navigation">Navigation instance to execute navigaton with.</param>
        /// <param name="parameter">Additional parameters to provide.</param>
        /// <param name="parameters">Parameters to be passed to the navigation engine.</param>
        public static void ShowInMainWindow<T>(this NavigationInMainWindowBase navigation, Dictionary<string, object> parameter, IEnumerable<KeyValuePair<string, string>> parameters) where T : FrameworkElement
        {
            // No view instance is passed, so only T identifies what is shown.
            navigation.ShowInMainWindow<T>("InnerMainWindowRegion", parameter, null, parameters);
        }

        /// <summary>
        /// Navigates to the requested View, updating the contained DataContext with the necessary dependencies
        /// </summary>
        /// <param name="navigation">The main navigation request provider</param>
        /// <param name="container">The container used to resolve the ViewModel which will be injected in the view</param>
        /// <param name="dependencyOverrides">Arguments to be passed to the unity container, outside of the bootstrapped set</param>
        private static void ShowInMainWindow<TView, TViewModel>(this NavigationInMainWindowBase navigation, IUnityContainer container, params ResolverOverride[] dependencyOverrides) where TView : FrameworkElement
        {
            // Both guards run before the hop to the UI thread, so a null argument fails on the
            // calling thread and not inside the dispatcher call.
            Guard.ArgumentIsNotNull(navigation, nameof(navigation));
            Guard.ArgumentIsNotNull(container, nameof(container));

            // WPF elements belong to the thread that creates them, so resolution runs
            // synchronously on the UI thread and this call blocks until it finishes.
            var view = Executers.InUiSync(() => container.ResolveView<TView, TViewModel>(dependencyOverrides));

            // This path always activates the main window and runs no before or after actions.
            navigation.ShowInMainWindow<TView>(view, "InnerMainWindowRegion", null, null, null, true);
        }

        /// <summary>
        /// Shows the requested view inside the main region of the main window.
        /// </summary>
        /// <typeparam name="T">View type to navigate to.</typeparam>
        /// <param name="navigation">Navigation instance to execute navigaton with.</param>
        /// <param name="view">The view to navigate to.</param>
        /// <param name="parameters">Additional parameters to provide.</param>
        /// <param name="actionBeforeNavigate">Optional action to be executed before navigation is issued.</param>
        /// <param name="actionAfterNavigate">Optional action to be executed after navigation takes place.</param>
        /// <param name="activateMainWindow">Set to false to prevent the main window to be focused.</param>
        public static void ShowInMainWindow<T>(this NavigationInMainWindowBase navigation, FrameworkElement view, IEnumerable<KeyValuePair<string, string>> parameters = null, Action actionBeforeNavigate = null, Action actionAfterNavigate = null, bool activateMainWindow = true) where T : FrameworkElement
        {
            // T names the navigation type apart from view, so a view held only as FrameworkElement
            // can still be shown under its concrete type. T cannot be inferred here and must be
            // given.
            navigation.ShowInMainWindow<T>(view, "InnerMainWindowRegion", parameters, actionBeforeNavigate, actionAfterNavigate, activateMainWindow);
        }

        /// <summary>
        /// Navigates to the requested View as smart Navigation, updating the contained DataContext with the necessary dependencies
        /// </summary>
        /// <param name="navigation">The main navigation request provider</param>
        /// <param name="container">The container used to resolve the ViewModel which will be injected in the view</param>
        /// <param name="parameter">Additional parameters to provide.</param>
        /// <param name="dependencyOverrides">Arguments to be passed to the unity container, outside of the bootstrapped set</param>
        public static void ShowInMainWindow<TView, TViewModel>(this NavigationInMainWindowBase navigation, IUnityContainer container, Dictionary<string, object> parameter, params ResolverOverride[] dependencyOverrides) where TView : FrameworkElement
        {
            // MakeView resolves on the calling thread with no hop to the UI thread, so the view
            // belongs to whichever thread calls this overload.
            var view = MakeView<TView, TViewModel>(container, dependencyOverrides);

            // The overrides reach only the view model, and parameter travels with the navigation
            // request.
            navigation.ShowInMainWindow(view, parameter);
        }

        /// <summary>
        /// Resolved the view and injects the interface based view model, supplying overrides to the injected dependencies
        /// </summary>
        /// <param name="dependencyOverrides">Parameters to supply the ViewModel constructor</param>
        /// <param name="container">The container used to resolve the ViewModel</param>
        private static TView MakeView<TView, TViewModel>(IUnityContainer container, params ResolverOverride[] dependencyOverrides) where TView : FrameworkElement
        {
            // The view is resolved without overrides, so only the view model constructor sees
            // them.
            var view = container.Resolve<TView>();
            // Setting DataContext after construction replaces any DataContext the view assigned
            // itself. With an empty overrides array the view model is built from the container's
            // registrations alone.
            view.DataContext = container.Resolve<TViewModel>(dependencyOverrides);

            return view;
        }

        /// <summary>
        /// Shows the requested view inside the main region of the main window, using the specified argument.
        /// </summary>
        /// <typeparam name="TView">View type to navigate to.</typeparam>
        /// <typeparam name="TViewModel">ViewModel that should be resolved.</typeparam>
        /// <typeparam name="TArg">Type of the argument.</typeparam>
        /// <param name="navigation">Navigation instance to execute navigaton with.</param>
        /// <param name="container">The container used to resolve the ViewModel which will be injected in the view.</param>
        /// <param name="parameters">Additional parameters to provide.</param>
        /// <param name="arg">The argument that will be used when resolving the nested argument.</param>
        public static void ShowInMainWindow<TView, TViewModel, TArg>(this NavigationInMainWindowBase navigation, IUnityContainer container, Dictionary<string, object> parameters, TArg arg)
                    where TView : FrameworkElement
                    => ShowInMainWindow<TView, TViewModel>(
                        navigation,
                        container.EnsureArgumentIsNotNull(nameof(container)),
                        parameters.EnsureArgumentIsNotNull(nameof(parameters)),
                        new DependencyOverride<TArg>(arg));

        /// <summary>
        /// Shows the requested view inside the main region of the main window, using the specified argument.
        /// </summary>
        /// <typeparam name="TView">View type to navigate to.</typeparam>
        /// <typeparam name="TViewModel">ViewModel that should be resolved.</typeparam>
        /// <typeparam name="TArg">Type of the argument.</typeparam>
        /// <param name="navigation">Navigation instance to execute navigaton with.</param>
        /// <param name="container">The container used to resolve the ViewModel which will be injected in the view.</param>
        /// <param name="arg">The argument that will be used when resolving the nested argument.</param>
        public static void ShowInMainWindow<TView, TViewModel, TArg>(this NavigationInMainWindowBase navigation, IUnityContainer container, TArg arg)
                    where TView : FrameworkElement
                    => ShowInMainWindow<TView, TViewModel>(
                        navigation,
                        container.EnsureArgumentIsNotNull(nameof(container)),
                        new DependencyOverride<TArg>(arg));

        /// <summary>
        /// Shows the requested view inside the main region of the main window, using the specified arguments.
        /// </summary>
        /// <typeparam name="TView">View type to navigate to.</typeparam>
        /// <typeparam name="TViewModel">ViewModel that should be resolved.</typeparam>
        /// <typeparam name="TArg0">Type of the first argument.</typeparam>
        /// <typeparam name="TArg1">Type of the second argument.</typeparam>
        /// <param name="navigation">Navigation instance to execute navigaton with.</param>
        /// <param name="container">The container used to resolve the ViewModel which will be injected in the view.</param>
        /// <param name="arg0">The first argument that will be used when resolving the nested argument.</param>
        /// <param name="arg1">The second argument that will be used when resolving the nested argument.</param>
        public static void ShowInMainWindow<TView, TViewModel, TArg0, TArg1>(this NavigationInMainWindowBase navigation, IUnityContainer container, TArg0 arg0, TArg1 arg1)
                    where TView : FrameworkElement
                    => ShowInMainWindow<TView, TViewModel>(
                        navigation,
                        container.EnsureArgumentIsNotNull(nameof(container)),
                        new DependencyOverride<TArg0>(arg0),
                        new DependencyOverride<TArg1>(arg1));
    }
}
