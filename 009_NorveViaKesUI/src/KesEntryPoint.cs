/*
 * Starts the legacy shell UI: Preload stores the caller's container, runs a bootstrapper loaded by
 * assembly name and signals SyncEvent on success, while one kind of assembly load failure restarts
 * the GUI instead.
 */
using System.Collections.Generic;
using System.Runtime.Loader;
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Ui.Services;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI
{
    /// <summary>
    ///     KES NET legacy shell entry point.
    /// </summary>
    public sealed class KesEntryPoint : PlatformEntryPoint
    {
        static KesEntryPoint()
        {
            // The static constructor runs once, before Preload first executes, so this call on the
            // default load context comes before the shell assembly is loaded by name.
            AssemblyLoadContext.Default.MapResolvingToCurrentContext();
        }

        /// <summary>
        ///     Preload the UI.
        /// </summary>
        /// <param name="parameters"> UI parameters.</param>
        public static void Preload(ShellStartupParameters parameters)
        {
            Guard.ArgumentIsNotNull(parameters, null, nameof(parameters));
            CoreEntryPoint.Container = parameters.UnityContainer;

            try
            {
                var bootstrapper = CoreEntryPoint.RegisterByAssemblyName<IBootstrapper>("evvivo.kes.ui.shell");
                bootstrapper.Run(parameters);
                // Reached only when Run returns normally; any exception leaves the event unset.
                SyncEvent.Set();
            }
            catch (System.IO.FileLoadException fileLoadException)
            {
                // Restarts only outside experimental mode and only when the failing file name
                // contains this text; other load failures are rethrown with their stack intact.
                if (!parameters.GuiStartMode.HasFlag(GuiStartMode.Experimental) &&
                    fileLoadException.FileName.Contains("evvivo.ui.common"))
                {
                    // Native services are registered into the container before it is asked for the
                    // service locator used just below.
                    parameters.RegisterNativeServicesAction(CoreEntryPoint.Container);
                    CoreEntryPoint.Container.Resolve<IServiceLocator>()
                        .GetInterface<IProductController>().RestartGui(new List<string>());
                    return;
                }

                throw;
            }
        }
    }
}
