/*
 * Registers views in the Unity container as named object registrations, keyed by the view's full
 * type name, with singleton lifetime and a factory method that builds them. ResolveView resolves
 * them by that same name. The two-type overload also resolves the view model and sets it as the
 * view's DataContext. A view must be registered with RegisterView before ResolveView can find it.
 */
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Mvvm;
using System.Windows;

namespace NorveVia.UI.Framework.UiKit.Navigation;

public static class RegionViewRegistrationExtensions
{
    public static void RegisterView<TView, TViewModel>(this IUnityContainer container)
        where TView : FrameworkElement
        where TViewModel : BaseViewModel
    {
        // Registering the name under object rather than TView keeps the factory's own
        // Resolve<TView> call from matching this registration and recursing into itself.
        container.RegisterType(
            typeof(object),
            typeof(object),
            LifetimeType.Singleton,
            typeof(TView).FullName,
            new InjectionFactory(ViewFactory<TView, TViewModel>));
    }

    public static void RegisterView<TView>(this IUnityContainer container)
        where TView : FrameworkElement
    {
        container.RegisterType(
            typeof(object),
            typeof(object),
            LifetimeType.Singleton,
            typeof(TView).FullName,
            new InjectionFactory(ViewFactory<TView>));
    }

    public static TView ResolveView<TView>(this IUnityContainer container)
        where TView : FrameworkElement
    {
        // The cast succeeds for names registered by RegisterView<TView>, because those factories
        // return TView.
        return (TView)container.Resolve<object>(typeof(TView).FullName);
    }


    /// <summary>
    /// The same overrides are passed to both the view and the view model resolution.
    /// </summary>
    private static TView ViewFactory<TView, TViewModel>(
        this IUnityContainer container,
        ResolverOverride[] overrides)
        where TView : FrameworkElement
    {
        var view = container.Resolve<TView>(overrides);
        var viewModel = container.Resolve<TViewModel>(overrides);

        // DataContext is set only after both the view and the view model are fully constructed.
        view.DataContext = viewModel;

        return view;
    }

    private static TView ViewFactory<TView>(
        this IUnityContainer container,
        ResolverOverride[] overrides)
        where TView : FrameworkElement
    {
        var view = container.Resolve<TView>(overrides);

        return view;
    }
}
