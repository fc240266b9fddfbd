// Example of the native host's part of the start, and no more: what the product's loader (part 021,
// Module1.EntryPointPreload, whose caller is native code) does before the UI runs. It creates the
// container, hands in the native services (here only the host's own tracer and the ProductType it
// passes: the native product's services are not here), builds ShellStartupParameters with the modules
// of the product it starts and calls Preload of the PlatformEntryPoint
// that the named UI assembly holds; for the restore tool (evvivo.pure.restoretool) it calls
// RestoreToolLoader.Load with the skin path and the container, as that tool's host does. The Ksde
// UI (evvivo.ksde.ui) has no PlatformEntryPoint: its host calls Load of the Ksde loader that the
// assembly holds, with the container, the skin path, the culture and the local and remote services.
// On a machine without WPF or without the native product the run stops where the shell needs them;
// the message says where. For the setup wizard it does the installer's part instead: hands a stand-in
// of the installer's backend to the wizard's COM container, starts the wizard and shows one page.
using System;
using System.Threading;
using NorveVia.Kis.UI;
using NorveVia.Ksde.UI.Bootstrapping;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Pure.RestoreTool;
using NorveVia.Setup.UI.InteropLayer;
using NorveVia.Setup.UI.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Log;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Host.Example
{
    internal static class Program
    {
        /// <summary>The setup wizard's COM container (part 048), which the installer loads.</summary>
        private const string SetupUiAssemblyName = "evvivo.setup.ui.interop";

        /// <summary>
        /// Arguments: the UI assembly that holds the entry point (default evvivo.kes.ui.loader; or
        /// evvivo.pure.restoretool, the restore tool), then
        /// the start string the product passes (its switches, e.g. -startAfterMigration). For the
        /// setup wizard's assembly (evvivo.setup.ui.interop) the second argument is the page to show
        /// (a page code of SetupPageToViewMapping, default WELCOME_PAGE).
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            string uiAssemblyName = args.Length > 0 ? args[0] : "evvivo.kes.ui.loader";
            string startString = args.Length > 1 ? string.Join(" ", args, 1, args.Length - 1) : string.Empty;
            if (uiAssemblyName == SetupUiAssemblyName)
                return StartSetup(args.Length > 1 ? args[1] : SetupPageId.WelcomePage);

            var tracer = new ConsoleTracer();
            ProductType productType = ProductTypeOf(uiAssemblyName);

            var parameters = new ShellStartupParameters(
                AppContext.BaseDirectory, "en-US", startString,
                isProductSpecificResourcesLookupEnabled: false,
                productType,
                GuiStartMode.Default,
                new UnityContainer(),
                container =>
                {
                    container.RegisterInstance<IEkaTracer>(tracer);
                    container.RegisterInstance(productType);
                },
                ProductModules(uiAssemblyName),
                tracer,
                () => new NoThrottle(),
                () => tracer.Trace(EkaTraceLevel.Critical, "The UI reported a failure"));

            try
            {
                if (uiAssemblyName == "evvivo.pure.restoretool")
                {
                    new RestoreToolLoader().Load(AppContext.BaseDirectory, new UnityContainer());
                    return 0;
                }

                Type ksdeLoader = TypeFinder.FindTypeByAssemblyName<IKsdeLoader>(uiAssemblyName);
                if (ksdeLoader != null)
                {
                    tracer.Trace(EkaTraceLevel.Info, $"Load of {ksdeLoader.FullName}");
                    ((IKsdeLoader)Activator.CreateInstance(ksdeLoader)).Load(
                        AppContext.BaseDirectory, "en-US", NorveVia.Ksde.UI.Services.GuiStartMode.Default,
                        new UnityContainer(), new KsdeLocalServices(tracer), new KsdeRemoteServices());
                    return 0;
                }

                Type entryPoint = TypeFinder.FindTypeByAssemblyName<PlatformEntryPoint>(uiAssemblyName);
                tracer.Trace(EkaTraceLevel.Info, $"Preload of {entryPoint.FullName}");
                entryPoint.GetMethod("Preload").Invoke(null, new object[] { parameters });
                return 0;
            }
            catch (Exception e)
            {
                Exception cause = e.InnerException ?? e;
                Console.Error.WriteLine($"The start stopped: {cause.GetType().Name}: {cause.Message}");
                return 1;
            }
        }

        /// <summary>
        /// The modules that LoadModulesStage applies, in this order, for the product that the named
        /// UI assembly starts, as the native host lists them; none for the other starts.
        /// </summary>
        private static Type[] ProductModules(string uiAssemblyName) => uiAssemblyName switch
        {
            "evvivo.kart.ui" => new[]
            {
                typeof(NorveVia.Kart.UI.UiModule),
                typeof(NorveVia.Kart.UI.Balloons.BalloonsModule),
            },
            "evvivo.kes.ui.loader" => new[]
            {
                typeof(NorveVia.Kes.UI.KesUiModule),
                typeof(NorveVia.Kes.UI.Balloons.Container.KesBalloonsModule),
            },
            _ => Type.EmptyTypes,
        };

        /// <summary>
        /// The product type that the native host passes for the product that the named UI assembly
        /// starts: the Kes start gets its own; the others the consumer product's, the only value that
        /// Kart's UiModule maps to an IpmProductType.
        /// </summary>
        private static ProductType ProductTypeOf(string uiAssemblyName) => uiAssemblyName switch
        {
            "evvivo.kes.ui.loader" => ProductType.DaldarioEndpointSecurity,
            _ => ProductType.DaldarioInternetSecurity,
        };

        /// <summary>
        /// The installer's part of the setup wizard's start: it hands its backend to the COM container,
        /// starts the wizard (StartDlg serves the backend's calls on this thread until the window
        /// closes) and, from another thread, shows the named page once the wizard is up.
        /// </summary>
        private static int StartSetup(string pageName)
        {
            var container = new MainWindowContainer();
            container.SetBackendHost(new InstallerBackendStandIn());
            var pages = new Thread(() =>
            {
                if (!container.WaitInit().Succeeded)
                {
                    Console.Error.WriteLine("The start stopped: the setup UI did not start");
                    return;
                }

                try
                {
                    container.ShowPage(pageName);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine($"The page stopped: {e.GetType().Name}: {e.Message}");
                }
            })
            {
                IsBackground = true,
            };
            pages.Start();
            return container.StartDlg();
        }

        /// <summary>The host's tracer: the native one writes to the product's trace files.</summary>
        private sealed class ConsoleTracer : IEkaTracer
        {
            public EkaTraceLevel GetMaxTraceLevel() => EkaTraceLevel.Info;

            public void Trace(EkaTraceLevel level, string message)
            {
                if (level <= GetMaxTraceLevel())
                    Console.WriteLine($"[{level}] {message}");
            }

            public void Flush() => Console.Out.Flush();
        }

        /// <summary>The services of the host's own process that the Ksde loader takes: its tracer.</summary>
        private sealed class KsdeLocalServices : ILocalServices
        {
            public KsdeLocalServices(IEkaTracer tracer)
            {
                Tracer = tracer;
            }

            public IEkaTracer Tracer { get; }
        }

        /// <summary>The product's services that the Ksde loader takes: none are here.</summary>
        private sealed class KsdeRemoteServices : IRemoteServices
        {
        }

        /// <summary>The host lets background work run without holding it back.</summary>
        private sealed class NoThrottle : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
