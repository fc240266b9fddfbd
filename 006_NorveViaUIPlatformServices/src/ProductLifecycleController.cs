/*
 * Groups product lifecycle actions (OS reboot, application restart, exit and GUI restart) and
 * hands each one to injected native-interop services. The constructor rejects null for any of the
 * four dependencies. TryRestartGui asks the exit locker whether the GUI may restart now. It
 * restarts the GUI only when the locker reports a lock and clears the wait flag.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using ITaskManager = NorveVia.Platform.NativeInterop.ITaskManager;

namespace NorveVia.UI.Platform.Services
{
    /// <summary>
    /// Упраляет жизненым циклом продукта: перезагрузка ОС, рестарт продукта, выход из приложения.
    /// </summary>
    public sealed class ProductLifecycleController
    {
        /// <summary>
        /// The shared tracer is written to only by ExitApplication.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Services");

        private readonly IProductController _productController;
        private readonly IRestartControlFacade _restartControlFacade;
        private readonly IProductExitLocker _productExitLocker;
        private readonly ITaskManager _taskManager;

        public ProductLifecycleController(IProductController productController, IRestartControlFacade restartControlFacade, IProductExitLocker productExitLocker, ITaskManager taskManager)
        {
            Guard.ArgumentIsNotNull(productController, nameof(productController));
            Guard.ArgumentIsNotNull(restartControlFacade, nameof(restartControlFacade));
            Guard.ArgumentIsNotNull(productExitLocker, nameof(productExitLocker));
            Guard.ArgumentIsNotNull(taskManager, nameof(taskManager));
            _productController = productController;
            _restartControlFacade = restartControlFacade;
            _productExitLocker = productExitLocker;
            _taskManager = taskManager;
        }

        public void RebootOperationSystem()
        {
            _restartControlFacade.RestartOs();
        }

        public void RestartApplication()
        {
            // The task manager is told to exit with the RestartService cause before the restart
            // facade and the GUI restart are called, in that order.
            _taskManager.Exit(CloseRequestCause.RestartService);
            _restartControlFacade.RestartApplication();
            // The GUI is restarted with an empty argument list.
            _productController.RestartGui(new List<string>());
        }

        public void ExitApplication()
        {
            Trace.TraceInformation("Ask to exit");
            _productController.ExitApplication();
        }

        public bool TryRestartGui()
        {
            // needWait starts as true, so if the locker leaves it unchanged the method restarts
            // nothing and returns false.
            var needWait = true;
            if (_productExitLocker.IsProductExitLocked(ref needWait) && !needWait)
            {
                _productController.RestartGui(new List<string>());
            }

            // The result depends only on needWait, not on the lock call's return value, so it can
            // be true even when no restart happened.
            return !needWait;
        }
    }
}
