/*
 * Declares the IoC module that tells the container how to build this assembly's platform services.
 * FillRegistrations adds two kinds of entry: maps from an interface to a concrete class, then
 * registrations of those same three classes, each with its lifetime. Each interface therefore has
 * a matching type entry for its target.
 */
using System.Collections.Generic;

using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Framework.UiKit.Animation;
using NorveVia.UI.Framework.UiKit.Interactivity.Actions.NativeDialogs;
using NorveVia.UI.Core.PersistentStorage;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.PersistenceStorage;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace evvivo.ui.platform.services.IoC
{
	/// <summary>
	/// Описывает IoC модуль для сборки evvivo.ui.platform.services
	/// </summary>
	public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
	{
		/// <summary>
		/// IoC Имя сборки
		/// </summary>
		public override string AssemblyName => "evvivo.ui.platform.services";

		/// <summary>
		/// IoC Заполняет регистрации в объекте управления IoC
		/// </summary>
		/// <param name="registrations">Список регистраций</param>
		protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
		{
			// Map entries carry no lifetime; the lifetime for each target class is set in the type
			// entries below.
			registrations.Add(new MapRegistrationDescriptor(typeof(IRegistryPathsProvider), typeof(RegistryPathsProvider)));
			registrations.Add(new MapRegistrationDescriptor(typeof(IAnimationManagerDataStorage), typeof(AnimationManagerDataStorage)));
			registrations.Add(new MapRegistrationDescriptor(typeof(INativeDialogLauncher), typeof(PlatformNativeDialogLauncher)));
			// Transient here matches the RegisterType attribute on AnimationManagerDataStorage.
			registrations.Add(new TypeRegistrationDescriptor(typeof(AnimationManagerDataStorage), typeof(AnimationManagerDataStorage), LifetimeType.Transient));
			registrations.Add(new TypeRegistrationDescriptor(typeof(RegistryPathsProvider), typeof(RegistryPathsProvider), LifetimeType.Transient));
			// PlatformNativeDialogLauncher is the only Singleton of the three classes; the other
			// two are Transient.
			registrations.Add(new TypeRegistrationDescriptor(typeof(PlatformNativeDialogLauncher), typeof(PlatformNativeDialogLauncher), LifetimeType.Singleton));
		}
	}
}
