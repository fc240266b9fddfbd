using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Platform.UI.Shell.IoC
{
	/// <summary>
	/// Класс с доп. методами расширения для IUnityContainer.
	/// </summary>
	public static class RapidUnityContainerExtensions
	{
		/// <summary>
		/// Регистрирует обёртку с фиче-условным поведением для реализации
		/// <typeparam name="T"></typeparam> из EKA-компонентов
		/// </summary>
		/// <param name="container">Контейнер</param>
		/// <param name="featureIds">Список фич, для которых должна разрешаться служба</param>
		public static void RegisterFeatureControlledService<T>(
			this IUnityContainer container,
			params FeatureId[] featureIds) where T : class, IUnknownInterface
		{
			// Delegates to the custom-registration overload with an EKA service registration for
			// T, so the wrapper resolves T through that registration.
			RegisterFeatureControlledService<T>(
				container,
				c => c.RegisterEkaService<T>(),
				featureIds);
		}

		/// <summary>
		/// Регистрирует обёртку с фиче-условным поведением для
		/// <typeparam name="T">реализации</typeparam>
		/// с помощью кастомной логики
		/// </summary>
		/// <param name="container">Контейнер</param>
		/// <param name="customTypeRegistration">Кастомная регистрация реализации T</param>
		/// <param name="featureIds">Список фич, для которых должна разрешаться служба</param>
		public static void RegisterFeatureControlledService<T>(
			this IUnityContainer container,
			Action<IUnityContainer> customTypeRegistration,
			params FeatureId[] featureIds) where T : class
		{
			// The implementation is registered first, because the wrapper's factory resolves T
			// lazily from the container and needs it present.
			customTypeRegistration(container);

			// The factory captures featureIds, so every resolved wrapper checks the same feature
			// list; with no feature ids passed the list is empty.
			container.RegisterType<FeatureControlledService<T>>(new InjectionFactory(
				c => new FeatureControlledService<T>(
					() => c.Resolve<T>(),
					container.Resolve<IProductFeaturesProvider>(),
					featureIds)));
		}

		/// <summary>
		/// Регистрирует обёртку с фиче-условным поведением для
		/// <typeparam name="T">реализации</typeparam>
		/// с помощью кастомной логики
		/// </summary>
		/// <param name="container">Контейнер</param>
		/// <param name="lifetimeType">Режим жизни обёртки</param>
		/// <param name="customTypeRegistration">Кастомная регистрация реализации T</param>
		/// <param name="featureIds">Список фич, для которых должна разрешаться служба</param>
		public static void RegisterFeatureControlledService<T>(
			this IUnityContainer container,
			LifetimeType lifetimeType,
			Action<IUnityContainer> customTypeRegistration,
			params FeatureId[] featureIds) where T : class
		{
			customTypeRegistration(container);
			// Unlike the overload above, this registers the wrapper under OptionalService<T> with
			// the given lifetime, so consumers asking for OptionalService<T> get a
			// FeatureControlledService<T>.
			container.RegisterType<OptionalService<T>>(lifetimeType, new InjectionFactory(
				c => new FeatureControlledService<T>(
					() => c.Resolve<T>(),
					container.Resolve<IProductFeaturesProvider>(),
					featureIds)));
		}
	}
}
