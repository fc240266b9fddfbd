/*
 * Registers WPF views, optionally paired with their view models, in the container as named
 * `object` registrations built by factories, and resolves them back by the same names. When a view
 * type carries `ReplaceableViewAttribute`, it is registered under the escaped name of
 * `IViewReplacer<TView>`. `IViewReplacerFactory` then builds it from a controller of the
 * attribute's type and a deferred callback that creates the real view. Other views are registered
 * under their full type name or a given name. For view types with `PreloadAttribute`, registration
 * reserves slots in `PreloadedViewsPool`, and creation takes a pooled instance before resolving a
 * fresh one. View-model factories set the resolved view model as the view's `DataContext`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Performance;
using NorveVia.UI.Core.Wpf.ViewReplacement;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.UI.Common.IoC
{
	public static class RapidUnityContainerExtensions
	{
		/// <summary>
		/// Uses the full type name as the registration name, which is the key that
		/// `ResolveView&lt;TView&gt;(container)` looks up.
		/// </summary>
		public static void RegisterViewAndViewModelFactory<TView, TViewModel>(this IUnityContainer container)
			where TView : FrameworkElement
		{
			RegisterViewAndViewModelFactory<TView, TViewModel>(container, typeof(TView).FullName);
		}

		/// <summary>
		/// In the replaceable branch `viewName` is not used; the registration name is always the
		/// escaped `IViewReplacer&lt;TView&gt;` name. The preload registration below runs in both
		/// branches.
		/// </summary>
		public static void RegisterViewAndViewModelFactory<TView, TViewModel>(
			this IUnityContainer container, string viewName)
			where TView : FrameworkElement
		{
			var controllerType = TryGetReplacementControllerType<TView>();
			if (controllerType != null)
			{
				container.RegisterType(typeof (object), typeof (object),
					lifeTime: LifetimeType.Externally,
					name: ClassNameEscapeHelper.GetEscapedFullName<IViewReplacer<TView>>(),
					injectionMembers: new InjectionFactory(
						(c, o) => CreateReplaceableView<TView, TViewModel>(c, o, controllerType)));
			}
			else
			{
				container.RegisterType(typeof(object), typeof(object),
					lifeTime: LifetimeType.Externally,
					name: viewName,
					injectionMembers: new InjectionFactory(ViewFactory<TView, TViewModel>));
			}

			var preloadAttribute = TryGetPreloadAttribute<TView>();
			if (preloadAttribute != null)
			{
				// The pool gets the number of region names on the attribute; for example, two
				// names give `RegisterView<TView>(2)`. `PreloadedViewsPool` must already be
				// resolvable when this registration runs.
				container.Resolve<PreloadedViewsPool>().RegisterView<TView>(preloadAttribute.RegionNames.Count);
			}
		}

		/// <summary>
		/// After this, the view factory resolves `TView` and `TViewModel` as singletons, so
		/// repeated calls reuse the same instances, unless a preloaded view is taken from the pool
		/// first.
		/// </summary>
		public static void RegisterSingletonViewAndViewModelFactory<TView, TViewModel>(this IUnityContainer container)
			where TView : FrameworkElement
		{
			container.RegisterViewAndViewModelFactory<TView, TViewModel>();
			container.RegisterSingleton<TView, TView>();
			container.RegisterSingleton<TViewModel, TViewModel>();
		}

		public static void RegisterSingleton<T>(
			this IUnityContainer container,
			params InjectionMember[] injectionMembers)
		{
			Guard.ArgumentIsNotNull(container, null, nameof(container));
			container.RegisterType<T>(LifetimeType.Singleton, injectionMembers);
		}

		public static void RegisterSingleton<TFrom, TTo>(
			this IUnityContainer container,
			params InjectionMember[] injectionMembers) where TTo : TFrom
		{
			Guard.ArgumentIsNotNull(container, null, nameof(container));
			container.RegisterType<TFrom, TTo>(LifetimeType.Singleton, injectionMembers);
		}

		/// <summary>
		/// The container argument of the injection factory is ignored; `callback` alone supplies
		/// the instance.
		/// </summary>
		public static void RegisterSingleton<T>(
			this IUnityContainer container,
			Func<T> callback)
		{
			Guard.ArgumentIsNotNull(container, null, nameof(container));
			Guard.ArgumentIsNotNull(callback, null, nameof(callback));

			container.RegisterSingleton<T>(
				new InjectionFactory(_ => callback()));
		}

		/// <summary>
		/// Unlike `RegisterViewAndViewModelFactory`, no view model is attached and the preload pool
		/// is neither registered nor consulted.
		/// </summary>
		public static void RegisterView<TView>(
			this IUnityContainer container) where TView : FrameworkElement
		{
			var controllerType = TryGetReplacementControllerType<TView>();
			if (controllerType != null)
			{
				container.RegisterType(typeof (object), typeof (object),
					lifeTime: LifetimeType.Externally,
					name: ClassNameEscapeHelper.GetEscapedFullName<IViewReplacer<TView>>(),
					injectionMembers: new InjectionFactory(
						(c, overrides) => CreateReplaceableView<TView>(c, overrides, controllerType)));
			}
			else
			{
				container.RegisterType(typeof (object), typeof (object),
					lifeTime: LifetimeType.Externally,
					name: typeof (TView).FullName,
					injectionMembers: new InjectionFactory(c => c.Resolve<TView>()));
			}
		}

		/// <summary>
		/// Only the registration name depends on the attribute. The given factory is used as is in
		/// both cases, so no replacer or controller is built here.
		/// </summary>
		public static void RegisterView<TView>(
			this IUnityContainer container, InjectionFactory factory) where TView : FrameworkElement
		{
			var type = TryGetReplacementControllerType<TView>();
			var name = type != null ? ClassNameEscapeHelper.GetEscapedFullName<IViewReplacer<TView>>() : typeof (TView).FullName;
			container.RegisterType(typeof(object), typeof (object),
				lifeTime: LifetimeType.Externally,
				name: name,
				injectionMembers: factory);
		}

		/// <summary>
		/// The produced delegate captures the `container` passed here rather than the `c` given to
		/// the injection factory, so every call runs `factoryFunction` with this outer container.
		/// </summary>
		public static void RegisterFactory<TParameter, TObject>(
			this IUnityContainer container,
			Func<IUnityContainer, TParameter, TObject> factoryFunction)
		{
			container.RegisterType<Func<TParameter, TObject>>(
				new InjectionFactory(c => new Func<TParameter, TObject>(parameter => factoryFunction(container, parameter))));
		}

		public static TView ResolveView<TView>(this IUnityContainer container) where TView : FrameworkElement
		{
			return container.ResolveView<TView>(typeof (TView).FullName);
		}

		public static TView ResolveView<TView>(
			this IUnityContainer container,
			string viewName,
			params ResolverOverride[] overrides)
			where TView : FrameworkElement
		{
			// The cast throws if the object registered under `viewName` is not a `TView`, for
			// example when it is a replacer wrapper.
			return (TView) container.Resolve<object>(viewName, overrides);
		}

		public static Window ResolveViewAsWindow<TView>(this IUnityContainer container, params ResolverOverride[] overrides)
			where TView : Window
		{
			return (Window)container.Resolve<object>(typeof(TView).FullName, overrides);
		}

		/// <summary>
		/// The overrides apply only to the view-model resolution; the view itself is resolved
		/// without them.
		/// </summary>
		public static FrameworkElement ResolveView<TView, TViewModel>(
			this IUnityContainer container,
			IEnumerable<ResolverOverride> viewModelDependencyOverrides)
			where TView : FrameworkElement
		{
			Guard.ArgumentIsNotNull(container, null, nameof(container));
			Guard.ArgumentIsNotNull(viewModelDependencyOverrides, null, nameof(viewModelDependencyOverrides));

			// Если вьюха регистрировалась со вьюшкой-заглушкой, то тянем её.
            
            TViewModel viewModel = container.Resolve<TViewModel>(viewModelDependencyOverrides.ToArray());

			// This checks the same attribute that `TryGetReplacementControllerType` reads, so the
			// branch matches the name the registration methods chose.
			if (UsingReplacementView<TView>())
			{
				var view = (FrameworkElement) container.Resolve<object>(
					ClassNameEscapeHelper.GetEscapedFullName<IViewReplacer<TView>>());

				// The view model goes onto the inner target view. If the object is not an
				// `IViewReplacer`, or it has no target, no `DataContext` is set, but the wrapper
				// is still returned.
				var replacedView = (view as IViewReplacer)?.GetTargetView();
				if (replacedView != null)
					replacedView.DataContext = viewModel;
				return view;
			}
			else
			{
				// Resolves `TView` directly rather than the named registration, so neither the
				// preload pool nor the registered factory is used here.
				var replacedView = (FrameworkElement)
					container.Resolve<TView>();
				replacedView.DataContext = viewModel;
				return replacedView;
			}
		}
        
        private static bool UsingReplacementView<TView>()
        {
            return typeof(TView).GetCustomAttributes(typeof(ReplaceableViewAttribute), false).Any();
        }

		/// <summary>
		/// Returns null when the type has no `PreloadAttribute`.
		/// </summary>
		private static PreloadAttribute TryGetPreloadAttribute<TView>() where TView : FrameworkElement
		{
			return (PreloadAttribute) Attribute.GetCustomAttribute(typeof(TView), typeof(PreloadAttribute));
		}

		/// <summary>
		/// Reads only attributes declared on `T` itself (`inherit` is false) and takes the first
		/// one. An attribute without a controller type is rejected by the guard instead of falling
		/// back to a plain view.
		/// </summary>
		private static Type TryGetReplacementControllerType<T>()
		{
			var attrs = typeof (T).GetCustomAttributes(typeof (ReplaceableViewAttribute), false);
			if (attrs.Any())
			{
				var replaceableViewAttribute = (ReplaceableViewAttribute) attrs.First();
				Guard.IsNotNull(replaceableViewAttribute.ReplacementControllerType,
					"replaceableViewAttribute.ReplacementControllerType must be not null.",
					"replaceableViewAttribute.ReplacementControllerType");
				return replaceableViewAttribute.ReplacementControllerType;
			}
			return null;
		}

		/// <summary>
		/// The controller is resolved with the same overrides as the view. View creation is passed
		/// as a delegate, so the replacer factory decides when the real view is built.
		/// </summary>
		private static object CreateReplaceableView<TView>(
			IUnityContainer container,
			ResolverOverride[] overrides,
			Type replacementControllerType)
			where TView : FrameworkElement
		{
			var replacementController = container.Resolve(replacementControllerType, overrides);
			var factory = container.Resolve<IViewReplacerFactory>();
			return factory.CreateInstance(
				(IViewReplacementController) replacementController,
				() => container.Resolve<TView>(overrides),
				container.Resolve<ViewNavigationEvents>());
		}

		/// <summary>
		/// Same as the view-only overload, but the deferred callback goes through `ViewFactory`, so
		/// the built view gets its view model and the preload pool is consulted.
		/// </summary>
		private static object CreateReplaceableView<TView, TViewModel>(
			IUnityContainer container,
			ResolverOverride[] overrides,
			Type replacementControllerType)
			where TView : FrameworkElement
		{
			var replacementController = container.Resolve(replacementControllerType, overrides);
			var factory = container.Resolve<IViewReplacerFactory>();
			return factory.CreateInstance(
				(IViewReplacementController) replacementController,
				() => container.ViewFactory<TView, TViewModel>(overrides),
				container.Resolve<ViewNavigationEvents>());
		}

		/// <summary>
		/// `DataContext` is assigned only when a view was obtained, and the overrides reach only
		/// the view-model resolution.
		/// </summary>
		private static TView ViewFactory<TView, TViewModel>(this IUnityContainer container,
			ResolverOverride[] overrides)
			where TView : FrameworkElement
		{
			var view = GetView<TView>(container);
			if (view != null)
			{
				view.DataContext = container.Resolve<TViewModel>(overrides);
			}
			return view;
		}

		/// <summary>
		/// The pool is asked only for types with `PreloadAttribute`; if it yields null, a fresh
		/// instance is resolved from the container.
		/// </summary>
		private static TView GetView<TView>(IUnityContainer container) where TView : FrameworkElement
		{
			var view = default(TView);
			if (TryGetPreloadAttribute<TView>() != null)
			{
				view = container.Resolve<PreloadedViewsPool>().FindPreloadedView<TView>();
			}

			if (view == null)
			{
				view = container.Resolve<TView>();
			}

			return view;
		}
	}
}
