/*
 * Brings up the WPF application on a dedicated thread. Run resolves the startup parameters and
 * registers the shared navigation and main-window services, followed by any extra ones from a
 * derived class. It then starts the WPF thread and blocks on an event handed to the derived
 * StartProductSpecificApp, and only after that wait ends does it stop preloading JIT work.
 */
namespace NorveVia.Platform.UI.Shell.Bootstrapping;

using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.UiKit.Localization;
using Prism.Regions;
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Media.Animation;

/// <summary>
///     Контекст инициализации WPF-приложения для конкретной версии продукта
/// </summary>
public abstract class WpfAppInitializationStageBase : BaseInitializationStage
{
    /// <summary>
    ///     Стартует WPF приложение для конкретной версии продукта.
    /// </summary>
    protected abstract void StartProductSpecificApp(ManualResetEventSlim startWpfEvent, IUnityContainer container);

    /// <inheritdoc/>
    protected override void Run(IUnityContainer container)
    {
        var shellStartupParameters = container.Resolve<ShellStartupParameters>();

        // Registration comes first so the services are already in the container that the WPF
        // thread receives.
        this.RegisterDependencies(container);
        this.StartWpfApp(shellStartupParameters, container);
        // This runs only after StartWpfApp has returned, which means after the start event was
        // signalled.
        this.StopJitting(container);
    }

    /// <summary>
    ///     Стартует WPF приложение.
    /// </summary>
    protected void StartWpfApp(ShellStartupParameters shellStartupParameters, IUnityContainer container)
    {
        // The event starts unsignalled, and the `using` declaration disposes it when this method
        // returns, which happens after Wait.
        using var startWpfEvent = new ManualResetEventSlim(initialState: false);

        var taskFactory = shellStartupParameters.ThrottledTaskFactory;
        var wpfThread = WpfThread.Create(
            () =>
            {
                // The startup runs through the throttled task factory taken from the startup
                // parameters, and any exception from it goes to
                // ExceptionPolicy.ProcessExceptionOnStartApplication with null as the second
                // argument.
                taskFactory.StartSynchronously(
                    () =>
                        ExceptionsProcessor.ExecuteActionWithExceptionFilter(
                            () => this.StartWpfAppImpl(startWpfEvent, container),
                            exception =>
                            {
                                ExceptionPolicy.ProcessExceptionOnStartApplication(exception, null);
                                return true;
                            }));
            },
            LocalizationManager.FormatCulture.CultureInfo,
            LocalizationManager.OsCulture.CultureInfo);

        wpfThread.Start();
        // This blocks until the event is set; only StartProductSpecificApp receives the event, so
        // an override that never sets it keeps Run waiting.
        startWpfEvent.Wait();
    }

    /// <summary>
    ///     Регистрация специфичных для продукта сервисов.
    /// </summary>
    protected virtual void RegisterProductSpecificDependencies(IUnityContainer container)
    {
        // для наследников, не реализовывать обязательно.
    }

    /// <summary>
    ///     Регистрация общих для NI и 3.0 сервисов.
    /// </summary>
    private void RegisterDependencies(IUnityContainer container)
    {
        var productType = container.Resolve<ProductType>();

        // productType is resolved once and captured, so the predicate returns false for
        // ConsumerBusiness and ConsumerBusinessAdvanced and true for every other product type.
        container.RegisterEkaOptionalService<IUiNavigationController>(
            () => productType != ProductType.ConsumerBusiness && productType != ProductType.ConsumerBusinessAdvanced);

        // With singleton lifetime, the factory builds one BackNavigationService bound to the
        // region named InnerMainWindowRegion, and later resolves reuse it.
        container.RegisterType<INavigationService, BackNavigationService>(
            LifetimeType.Singleton,
            new InjectionFactory(c => new BackNavigationService(
                c.Resolve<ViewNavigationEvents>(),
                c.Resolve<IRegionManager>(),
                "InnerMainWindowRegion")));

        container.RegisterType<MainWindowVisualStateService>(LifetimeType.Singleton);

        container.RegisterType<IMainWindowViewProvider, MainWindowViewProvider>(LifetimeType.Singleton);

        // Derived registrations run after the shared ones above, so they find those services
        // already registered.
        this.RegisterProductSpecificDependencies(container);
    }

    /// <summary>
    ///     Останавливает предварительную JIT-компиляцию.
    /// </summary>
    private void StopJitting(IUnityContainer container)
    {
        var optimizationStage = container.Resolve<BasePreloadOptimizationStage>();
        optimizationStage.StopJitting();
    }

    /// <summary>
    ///     Запускает процесс инициализации WPF-приложения.
    /// </summary>
    private void StartWpfAppImpl(ManualResetEventSlim startWpfEvent, IUnityContainer container)
    {
        // This runs first on the WPF thread, before the product-specific start.
        FixBug1341211PreventPimcManagerDeadlock();
        this.StartProductSpecificApp(startWpfEvent, container);
    }

    /// <summary>
    ///     Заранее инициализирует статическое поле PimcManager, чтобы предотвратить взаимоблокировку.
    /// </summary>
    private static void FixBug1341211PreventPimcManagerDeadlock()
    {
        try
        {
            Assembly timelineRef = typeof(Timeline).Assembly;
            // The lookup ignores case and does not throw, so a missing type simply ends the
            // method; any other failure is caught and ignored below.
            Type pimcManagerClassType = timelineRef.GetType("MS.Win32.Penimc.UnsafeNativeMethods", false, true); // internal class
            if (pimcManagerClassType == null)
            {
                return;
            }

            FieldInfo pimcManagerField = pimcManagerClassType.GetField(
                "_pimcManager",
                BindingFlags.Static | BindingFlags.NonPublic);
            if (pimcManagerField == null)
            {
                return;
            }

            // Reading the static field through reflection makes the runtime run the type's static
            // initialization now, and the returned value is discarded.
            pimcManagerField.GetValue(null);
        }
        catch
        {
        }
    }
}
