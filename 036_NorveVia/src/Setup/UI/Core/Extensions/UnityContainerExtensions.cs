/*
 * Registers WPF views with the container so that resolving a view runs a factory delegate that
 * builds it with the resolve-time overrides. For a view paired with a view model, the factory
 * builds the view, then resolves the view model and assigns it as the view's DataContext before
 * returning it. The view model gets its own registration, separate from the view's singleton one.
 */
using System.Windows;
using NorveVia.Setup.UI.Core.Ioc;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Setup.UI.Core.Extensions
{
    public static class UnityContainerExtensions
    {
        public static void RegisterViewAndViewModelFactory<TView, TViewModel>(
            this IUnityContainer container)
            where TView : FrameworkElement
        {
            // An empty name is the unnamed registration.
            RegisterViewAndViewModelFactory<TView, TViewModel>(container, string.Empty);
        }

        public static void RegisterViewAndViewModelFactory<TView, TViewModel>(
            this IUnityContainer container,
            string viewName)
            where TView : FrameworkElement
        {
            Guard.ArgumentIsNotNull(container, null, nameof(container));
            // The lambda runs at resolve time, so the view and its view model are built only when
            // first requested.
            container.RegisterType<TView>(LifetimeType.Singleton, viewName,
                new InjectionFactory((c, overrides) => ViewFactory<TView, TViewModel>(c, overrides)));
            container.RegisterType<TViewModel>();
        }

        public static void RegisterView<TView>(this IUnityContainer container)
            where TView : FrameworkElement
        {
            Guard.ArgumentIsNotNull(container, null, nameof(container));
            container.RegisterType<TView>(LifetimeType.Singleton, string.Empty,
                new InjectionFactory((c, overrides) => (TView)ActivatorUtility.Resolve(typeof(TView), c, overrides)));
        }

        private static TView ViewFactory<TView, TViewModel>(
            this IUnityContainer container,
            ResolverOverride[] overrides)
            where TView : FrameworkElement
        {
            var view = (TView)ActivatorUtility.Resolve(typeof(TView), container, overrides);
            // The same overrides are passed to both resolutions, so each one reaches the view and
            // the view model alike.
            view.DataContext = container.Resolve<TViewModel>(overrides);
            return view;
        }

        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, string name, T instance)
        {
           // The name and instance arguments are reordered to fit the container's call.
           return container.RegisterInstance(typeof(T), instance, name, LifetimeType.ContainerControlled);
        }
    }
}
