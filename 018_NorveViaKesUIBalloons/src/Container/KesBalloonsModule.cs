/*
 * Registers this module's balloon and notification services in the IoC container, pairing platform
 * interfaces with KES or platform implementations. The notification dispatcher, modes provider,
 * window controller and controller selector are registered as singletons; the remaining types use
 * the container's default lifetime. Three interfaces are mapped onto the singleton
 * NotificationControllerSelector registration, and SoundPlayer gets a factory that builds it at
 * resolve time.
 */
using NorveVia.Kes.UI.Balloons.Services;
using NorveVia.Kes.UI.Balloons.Toasts;
using NorveVia.Kes.UI.Balloons.ViewModel;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Balloons;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.AutoTests;
using NorveVia.UI.Platform.Balloons.Toasts;
using NorveVia.UI.Platform.Balloons.View;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Statistics;
using NorveVia.UI.Platform.Balloons.Container;
using NorveVia.Platform.UI.Balloons;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Toasts;

namespace NorveVia.Kes.UI.Balloons.Container
{
	public class KesBalloonsModule : BaseModule
	{
		/// <summary>
		/// Container supplied through the constructor; RegisterTypes writes all registrations into
		/// it.
		/// </summary>
		readonly IUnityContainer _container;
		public KesBalloonsModule(IUnityContainer container)
		{
			Guard.ArgumentIsNotNull(container);
			_container = container;
		}

		protected override void RegisterTypes()
		{
			_container.RegisterType<INotificationDispatcher, NotificationDispatcher>(LifetimeType.Singleton);
			_container.RegisterType<INotificationStatisticsService, KesNotificationStatisticsService>();
			_container.RegisterType<IBalloonViewLauncher, BalloonViewLauncher>();
			_container.RegisterType<IBalloonViewMapping, KesBalloonViewMapping>();
			_container.RegisterType<IBalloonsModeProvider, KesBalloonsModeProvider>(LifetimeType.Singleton);
			_container.RegisterType<IBalloonTypeSelector, BalloonTypeSelector>();
			_container.RegisterType<NotificationWindowController>(LifetimeType.Singleton);

			// Registered before the three MapInterface calls below, which point at this singleton
			// registration.
			_container.RegisterType<NotificationControllerSelector>(LifetimeType.Singleton);
			_container.MapInterface<IBalloonNotificationEvents, NotificationControllerSelector>();
			_container.MapInterface<IBalloonHistory, NotificationControllerSelector>();
			_container.MapInterface<INotificationWindowController, NotificationControllerSelector>();
			_container.RegisterType<IBalloonWindowProvider, BalloonWindowProvider>();
			// The factory lambda's own container parameter resolves the optional advanced
			// disinfection watcher and the product root each time SoundPlayer is built.
			_container.RegisterType<SoundPlayer>(new NorveVia.UI.Framework.IoC.Injection.InjectionFactory(container =>
				new SoundPlayer(
					container.Resolve<OptionalService<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IAdvancedDisinfectionWatcher>>(),
					container.Resolve<ProductEnvironment>().ProductRoot)));
		}
	}
}
