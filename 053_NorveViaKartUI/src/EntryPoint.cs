/*
 * Starts the Kart UI shell from the platform host: Preload hands the host's container to
 * CoreEntryPoint, runs a singleton bootstrapper loaded by assembly name, then sets SyncEvent. A
 * FileLoadException for the common UI assembly on a first start restarts the GUI instead.
 */
using System.Runtime.Loader;
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Bootstrapping;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Lifetime;

namespace NorveVia.Kart.UI
{
    public sealed class EntryPoint : PlatformEntryPoint
    {
        static EntryPoint()
        {
            AssemblyLoadContext.Default.MapResolvingToCurrentContext();
        }

        public static void Preload(ShellStartupParameters parameters)
        {
            Guard.ArgumentIsNotNull(parameters, null, nameof(parameters));

            // Set first, because both the registration below and the restart path read
            // CoreEntryPoint.Container.
            CoreEntryPoint.Container = parameters.UnityContainer;

            try
            {
                var bootstrapper = CoreEntryPoint.RegisterByAssemblyName<IBootstrapper>("evvivo.kart.ui.shell", LifetimeType.Singleton);
                bootstrapper.Run(parameters);
                SyncEvent.Set();
            }

            catch (System.IO.FileLoadException e)
            {
                // The Restarted flag limits this to one restart; any other failure rethrows with
                // its original stack.
                if (!parameters.GuiStartMode.HasFlag(GuiStartMode.Restarted) && e.FileName.Contains("evvivo.ui.common"))
                {
                    // Registers native services so the service locator below can be resolved from
                    // the container.
                    parameters.RegisterNativeServicesAction(CoreEntryPoint.Container);
                    CoreEntryPoint.Container.Resolve<global::NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator>().GetInterface<Platform.NativeInterop.Eka.Ui.Services.IProductController>().RestartGui(new System.Collections.Generic.List<string>());
                }
                else
                {
                    throw;
                }
            }
        }
    }
}
