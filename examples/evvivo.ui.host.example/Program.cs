// Example of the native host's part of the start, and no more: what the product's loader (part 021,
// Module1.EntryPointPreload, whose caller is native code) does before the UI runs. It creates the
// container, hands in the native services (here only the host's own tracer: the native product's
// services are not here), builds ShellStartupParameters and calls Preload of the PlatformEntryPoint
// that the named UI assembly holds; for the restore tool (evvivo.pure.restoretool) it calls
// RestoreToolLoader.Load with the skin path and the container, as that tool's host does. On a
// machine without WPF or without the native product the run stops where the shell needs them; the
// message says where.
using System;
using NorveVia.Kis.UI;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Pure.RestoreTool;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Log;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Host.Example
{
    internal static class Program
    {
        /// <summary>
        /// Arguments: the UI assembly that holds the entry point (default evvivo.kes.ui.loader; or
        /// evvivo.pure.restoretool, the restore tool), then
        /// the start string the product passes (its switches, e.g. -startAfterMigration).
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            string uiAssemblyName = args.Length > 0 ? args[0] : "evvivo.kes.ui.loader";
            string startString = args.Length > 1 ? string.Join(" ", args, 1, args.Length - 1) : string.Empty;
            var tracer = new ConsoleTracer();

            var parameters = new ShellStartupParameters(
                AppContext.BaseDirectory, "en-US", startString,
                isProductSpecificResourcesLookupEnabled: false,
                ProductType.DaldarioInternetSecurity,
                GuiStartMode.Default,
                new UnityContainer(),
                container => container.RegisterInstance<IEkaTracer>(tracer),
                Type.EmptyTypes,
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

        /// <summary>The host lets background work run without holding it back.</summary>
        private sealed class NoThrottle : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
