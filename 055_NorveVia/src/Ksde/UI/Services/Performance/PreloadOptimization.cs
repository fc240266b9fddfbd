/*
 * Reads two lists of assembly names from the directory that holds the WPF HwndSource assembly, and
 * only does so when the GUI starts with the AutoRun flag. A short core list is handled first and
 * the longer list of others after it. Start picks the threading. With the System flag as well, the
 * core list runs on the calling thread and the others on a long-running background task. Otherwise
 * both lists run one after the other on background tasks. Names not found are logged, and any
 * exception is logged and swallowed.
 */
namespace NorveVia.Ksde.UI.Services.Performance
{
    using NorveVia.Ksde.UI.Log;
    using System.IO;
    using System.Windows.Interop;
    using System;
    using NorveVia.UI.Framework.Log;
    using System.Threading.Tasks;
    using NorveVia.UI.Core.Performance;
    using System.Linq;
    using System.Diagnostics;
    using NorveVia.UI.Framework.Extensions.Enumerables;
    using NorveVia.UI.Framework.Extensions.Exceptions;

    internal sealed class PreloadOptimization
    {
        /// <summary>
        /// The first batch. In System mode the caller waits until these have been handled.
        /// </summary>
        private static readonly string[] CoreAssemblyNames =
        {
            "mscorlib",
            "System",
            "PresentationCore", 
            "norvevia.ksde.nativeinterop"
        };

        /// <summary>
        /// The second batch, which always runs in the background and only after the core batch has
        /// finished.
        /// </summary>
        private static readonly string[] OthersAssemblyNames =
        {
            "System.Core",
            "System.Configuration",
            "System.Xml",
            "norvevia.ui.core",
            "System.Xaml",
            "PresentationFramework",
            "WindowsBase",
            "norvevia.platform.localization.core",
            "norvevia.ui.core.visuals",
            "norvevia.ksde.ui",
            "UIAutomationTypes",
            "PresentationFramework.Aero2",
            "Nemerle",
            "Nemerle.Peg",
            "System.Xml.Linq",
            "norvevia.ui.platform.toasts",
            "System.Runtime",
            "PresentationFramework-SystemXml",
            "UIAutomationProvider",
            "PresentationFramework-SystemXmlLinq"
        };

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.EntryPoint);

        public static void Start(GuiStartMode guiStartMode)
        {
            // GuiStartMode is treated as flags. Without AutoRun nothing is read at all, whatever
            // other flags are set.
            if (guiStartMode.HasFlag(GuiStartMode.AutoRun))
            {
                if (guiStartMode.HasFlag(GuiStartMode.System))
                {
                    // Runs synchronously, so Start returns only after the core files are handled.
                    // Only then is the background task for the rest queued.
                    WarmupCoreAssembliesStep();
                    Task.Factory.StartNew(WarmupOtherAssembliesStep, TaskCreationOptions.LongRunning);
                }
                else
                {
                    // ContinueWith is given no NotOn option, so the second batch runs after the
                    // first however it ended. Faults are unlikely anyway, because WarmupAssemblies
                    // catches its own exceptions.
                    Task.Factory.StartNew(WarmupCoreAssembliesStep, TaskCreationOptions.LongRunning)
                        .ContinueWith(_ => WarmupOtherAssembliesStep(), TaskContinuationOptions.LongRunning);
                }
            }
        }

        private static void WarmupCoreAssembliesStep()
        {
            var stopwatch = Stopwatch.StartNew();
            Tracer.TraceInformation($"AssembliesWarmup start first part");
            WarmupAssemblies(CoreAssemblyNames);
            Tracer.TraceInformation($"AssembliesWarmup end first part {stopwatch.Elapsed}");
        }

        private static void WarmupOtherAssembliesStep()
        {
            var stopwatch = Stopwatch.StartNew();
            Tracer.TraceInformation($"AssembliesWarmup start all others");
            WarmupAssemblies(OthersAssemblyNames);
            Tracer.TraceInformation($"AssembliesWarmup end all others {stopwatch.Elapsed}");
        }

        private static void WarmupAssemblies(string[] assembliesNames)
        {
            try
            {
                // HwndSource lives in PresentationCore, so every name is resolved against the
                // folder that PresentationCore was loaded from.
                string rootDir = Path.GetDirectoryName(typeof(HwndSource).Assembly.Location);
                // The second out value is discarded; only the names that could not be found are
                // used.
                FilesReader.ReadFiles(assembliesNames, rootDir, out var missingFileNames, out _);

                if (missingFileNames.Any())
                {
                    Tracer.TraceError($"Following assemblies are not found for preload: {missingFileNames.Dump()}");
                }
            }
            catch (Exception exc)
            {
                // The catch covers any failure, including a bad path or a reader error, so startup
                // goes on without the warm-up.
                exc.TraceExceptionSuppressed();
            }
        }
    }
}
