/*
 * Registers views in the container under typeof(object), keyed by a name, so that they can be
 * resolved by view type. By default the key is the view's full type name, which is also the name
 * ResolveView uses. For example, RegisterView<HelpTopicNotFoundView>() stores the key
 * "NorveVia.Ksde.UI.Help.View.HelpTopicNotFoundView", and ResolveView<HelpTopicNotFoundView>()
 * finds it. A registration made with a custom viewName is found by ResolveView only if that name
 * equals the full type name.
 */
using System;
using System.Windows;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Ksde.UI.IoC;

public static class RapidUnityContainerExtensions
{
    public static void RegisterViewAndViewModelFactory<TView, TViewModel>(this IUnityContainer container)
        where TView : FrameworkElement => RegisterViewAndViewModelFactory<TView,TViewModel>(container, typeof(TView).FullName);

    /// <summary>
    /// Each registration uses LifetimeType.PerContainer and a factory that builds the view and sets
    /// its view model.
    /// </summary>
    public static void RegisterViewAndViewModelFactory<TView, TViewModel>(this IUnityContainer container, string viewName)
        where TView : FrameworkElement
    {
        container.RegisterType(
            typeof(object),
            typeof(object),
            LifetimeType.PerContainer,
            viewName,
            new InjectionFactory(ViewFactory<TView, TViewModel>));
    }

    public static void RegisterView<TView>(this IUnityContainer container) where TView : FrameworkElement
    {
        container.RegisterType(
            typeof(object),
            typeof(object),
            LifetimeType.PerContainer,
            typeof(TView).FullName,
            new InjectionFactory(c => c.Resolve<TView>()));
    }

    /// <summary>
    /// The caller's factory is stored as given, under the view's full type name.
    /// </summary>
    public static void RegisterView<TView>(this IUnityContainer container, InjectionFactory factory) where TView : FrameworkElement
    {
        var fullName = typeof(TView).FullName;
        container.RegisterType(
            typeof(object),
            typeof(object),
            LifetimeType.PerContainer,
            fullName,
            factory);
    }

    /// <summary>
    /// The cast fails if the factory stored under this name returns something other than TView.
    /// </summary>
    public static TView ResolveView<TView>(this IUnityContainer container) where TView : FrameworkElement
        => (TView)container.Resolve<object>(typeof(TView).FullName);

    public static object ResolveView(this IUnityContainer container, Type viewType)
        => container.Resolve<object>(viewType.FullName);

    /// <summary>
    /// The view is resolved first, and the view model is then resolved and assigned as its
    /// DataContext, so bindings see the view model from the moment the view is returned.
    /// </summary>
    private static TView ViewFactory<TView, TViewModel>(this IUnityContainer container)
        where TView : FrameworkElement
    {
        var view = container.Resolve<TView>();
        view.DataContext = container.Resolve<TViewModel>();
        return view;
    }
}
