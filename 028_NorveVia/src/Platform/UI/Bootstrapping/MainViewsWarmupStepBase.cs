/*
 * A base bootstrapping step that first warms up the WPF mouse and keyboard devices on the UI
 * thread. Then, when the product environment enables view preloading, it starts filling the
 * preloaded views pool. Execute resolves its services from the container, runs the input warmup,
 * and only then starts the preload, so the preload never begins before the warmup finishes.
 */
namespace NorveVia.Platform.UI.Bootstrapping
{
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Input;
    using NorveVia.Kis.UI;
    using NorveVia.Kis.UI.Bootstrapping;
    using NorveVia.Kis.UI.Bootstrapping;
    using NorveVia.Kis.UI.Shell.Bootstrapping;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Core.Log;
    using NorveVia.UI.Core.Performance;
    using NorveVia.UI.Core.Services.Statistics;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.UiKit.Screens;
    using NorveVia.UI.Viewmodels.BF.UiKit.Tabs.MenuTabViewModels;

    public abstract class MainViewsWarmupStepBase : BaseInitializationStep
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Bootstrapping");

        /// <summary>
        /// ProductEnvironment decides whether the preload runs; without IsViewsPreloadEnabled only
        /// the warmup happens.
        /// </summary>
        protected override void Execute(IUnityContainer container)
        {
            var startupParams = container.Resolve<ShellStartupParameters>();
            var productEnvironment = container.Resolve<ProductEnvironment>();
            this.WarmupServices();

            if (productEnvironment.IsViewsPreloadEnabled)
            {
                // Execute does not wait on the preload call, so the step can finish while views
                // are still loading.
                this.StartPreloadViews(container.Resolve<PreloadedViewsPool>());
            }
        }

        private void StartPreloadViews(PreloadedViewsPool preloadedViewsManager)
        {
            preloadedViewsManager.PreloadViewsAsync();
        }

        /// <summary>
        /// Warmup <see cref="MouseDevice"/> and <see cref="KeyboardDevice"/> devices.
        /// </summary>
        private void WarmupServices()
        {
            // The stopwatch spans both UI-thread accesses, and the logged time is their total.
            var sw = Stopwatch.StartNew();

            // InputManager.Current belongs to the thread that reads it, so the devices are touched
            // through the UI executer rather than on the bootstrap thread.
            Executers.InUiSync(() =>
            {
                Trace.TraceInformation("[MainViewsWarmupStep] PrimaryMouseDevice warmup");
                // The property is read into a one-element array, and its Length, always 1, is
                // logged, so the read is forced.
                var _ = new[] { InputManager.Current.PrimaryMouseDevice };
                Trace.TraceInformation($"[MainViewsWarmupStep] PrimaryMouseDevice ready {_.Length}");
            });

            Executers.InUiSync(() =>
            {
                Trace.TraceInformation("[MainViewsWarmupStep] PrimaryKeyboardDevice warmup");
                var _ = new[] { InputManager.Current.PrimaryKeyboardDevice };
                Trace.TraceInformation($"[MainViewsWarmupStep] PrimaryKeyboardDevice ready {_.Length}");
            });

            // The elapsed time is read before Stop, and Stop does not change the value already
            // logged.
            Trace.TraceInformation($"MainViewsWarmupStep is done in {sw.Elapsed}");
            sw.Stop();
        }
    }
}
