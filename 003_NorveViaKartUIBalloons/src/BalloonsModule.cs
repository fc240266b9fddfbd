/*
 * Registers the balloon notification services with the Unity container when the module's
 * RegisterTypes hook runs. Most entries bind an interface to a concrete class. The dispatcher,
 * mode provider, window controller and controller selector are registered as singletons, so
 * resolves of those types share one instance. The controller selector is then exposed under three
 * more interfaces. SoundPlayer is built by a factory that pulls its arguments from the container
 * each time it is resolved.
 */
#nullable enable
using NorveVia.Kart.UI.Balloons.Services;
using NorveVia.Kart.UI.Balloons.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Balloons;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Balloons;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.AutoTests;
using NorveVia.UI.Platform.Balloons.Container;
using NorveVia.UI.Platform.Balloons.Toasts;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Services;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kart.UI.Balloons;

public sealed class BalloonsModule : BaseModule
{
    private readonly IUnityContainer _container;

    /// <summary>
    /// The container is kept so RegisterTypes can add to it later, and the guard rejects a null
    /// container at construction rather than at registration time.
    /// </summary>
    public BalloonsModule(IUnityContainer container) => _container = Guard.EnsureArgumentIsNotNull(container);

    /// <inheritdoc/>
    protected override void RegisterTypes()
    {
        _container.RegisterType<INotificationDispatcher, NotificationDispatcher>(LifetimeType.Singleton);
        _container.RegisterType<INotificationStatisticsService, NotificationStatisticsService>();
        _container.RegisterType<IBalloonViewLauncher, BalloonViewLauncher>();

        _container.RegisterType<IBalloonViewMapping, BalloonViewMapping>();

        _container.RegisterType<IBalloonsModeProvider, KesBalloonsModeProvider>(LifetimeType.Singleton);

        _container.RegisterType<IBalloonTypeSelector, BalloonTypeSelector>();
        _container.RegisterType<NotificationWindowController>(LifetimeType.Singleton);
        _container.RegisterType<NotificationControllerSelector>(LifetimeType.Singleton);

        // These three interfaces are mapped onto the selector registered just above as a
        // singleton, so events, history and window control are all handled through that one
        // selector registration.
        _container.MapInterface<IBalloonNotificationEvents, NotificationControllerSelector>();
        _container.MapInterface<IBalloonHistory, NotificationControllerSelector>();
        _container.MapInterface<INotificationWindowController, NotificationControllerSelector>();

        _container.RegisterType<IBalloonWindowProvider, BalloonWindowProvider>();
        // A factory is used instead of plain constructor injection because one argument is the
        // ProductRoot property of the resolved ProductEnvironment, not a registered type. The
        // watcher is resolved wrapped in OptionalService.
        _container.RegisterType<SoundPlayer>(injectionMembers: new InjectionFactory(
            container => new SoundPlayer(
                    container.Resolve<OptionalService<IAdvancedDisinfectionWatcher>>(),
                    container.Resolve<ProductEnvironment>().ProductRoot)));
    }
}
