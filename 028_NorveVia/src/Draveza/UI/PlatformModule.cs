/*
 * Provides shared registration helpers that platform modules use to fill their container. Derived
 * modules call these helpers to register notification services, two named request queues backed by
 * service factories, and windows whose registration depends on safe mode. Safe mode is read
 * through a provider that is resolved lazily from the same container. In safe mode, window keys
 * map to a stub window that takes the real window's title.
 */
using System;
using System.Windows;
using NorveVia.Kis.UI.AsyncRequests.Queues;
using NorveVia.Kis.UI.Services.Settings.Notifications;
using NorveVia.Kis.UI.Services.SafeModeProvider;
using NorveVia.Kis.UI.SafeMode.View;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Core;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.Kis.UI.Services.SafeModeProvider;

namespace NorveVia.Kis.UI
{
    public abstract class PlatformModule : BaseModule
    {
        protected readonly IUnityContainer _container;

        private readonly Lazy<ISafeModeProvider> _safeModeProvider;

        protected PlatformModule(IUnityContainer container)
        {
            _container = container ?? throw new ArgumentNullException(nameof(container));
            // Resolved on the first IsSafeMode call rather than here, so ISafeModeProvider only
            // has to be registered before a helper that checks safe mode runs.
            _safeModeProvider = new Lazy<ISafeModeProvider>(() => _container.Resolve<ISafeModeProvider>());
        }

        protected void RegisterNotificationsServices()
        {
            _container.RegisterType<IEventNotificationsPresetApplier, EventNotificationsPresetApplier>();
        }

        protected void RegisterRequestQueues()
        {
            RegisterQueue<AsyncRequestQueue>("requestQueueFactory", 0x2ce82107);
            RegisterQueue<AlertRequestQueue>("alertQueueFactory", 0x2532a4da);
        }

        protected void RegisterQueue<TQueue>(string queueName, uint queueFactoryServiceId)
        {
            // The factory is registered under queueName with the given service id. The same name
            // then selects the constructor argument, so each queue type gets its own factory.
            _container.RegisterEkaService<IActionRequestResolverQueueFactory>(queueName, queueFactoryServiceId);

            _container.RegisterType<TQueue>(LifetimeType.Instance, new InjectionConstructor(
                new ResolvedParameter<IActionRequestResolverQueueFactory>(queueName)));
        }

        protected void RegisterWindowAndViewModelWithSafeModeStub<TView, TViewModel>(Func<Window> stubFactory)
            where TView : Window
        {
            // The mode is checked once, at registration time. It is not checked again when the
            // window is later resolved.
            if (IsSafeMode())
            {
                RegisterSafeModeWindowStub<TView>(stubFactory);
            }
            else
            {
                _container.RegisterViewAndViewModelFactory<TView, TViewModel>();
            }
        }

        protected void RegisterSafeModeWindowStub<T>(Func<Window> customOldWindowConstructor) where T : Window
        {
            // The stub is keyed by the real view's full type name under object. Its factory
            // ignores its container argument and uses _container instead.
            _container.RegisterType(typeof(object),
                typeof(object), LifetimeType.Unknown, typeof(T).FullName,
                new InjectionFactory(container =>
                {
                    // Сначала создадим старое окно, чтобы оно успело подпихнуть новый текст.
                    var oldWindow = customOldWindowConstructor.Invoke();

                    // Only the old window's Title is kept; the stub is returned in its place.
                    var stubWindow = _container.Resolve<SafeModeStubWindow>();
                    stubWindow.Title = oldWindow.Title;
                    return stubWindow;
                }));
        }

        protected void InitializeSafeModeStubs()
        {
            // These registrations provide the SafeModeStubWindow that the stub factory above
            // resolves.
            if (IsSafeMode())
            {
                _container.RegisterType<SafeModeStubWindow>();
                _container.RegisterView<SafeModeStubControl>();
            }
        }

        protected bool IsSafeMode()
        {
            return _safeModeProvider.Value.IsSafeModeEnabled;
        }

        protected bool IsNotSafeMode()
        {
            return !IsSafeMode();
        }

        protected virtual void InitializeReports()
        {
            // This sets the variable for the current process only, so it affects code in this
            // process and any child processes started afterward.
            Environment.SetEnvironmentVariable("No_SQLiteLog", "1");
        }
    }
}
