/*
 * Extension methods on IProcessStarter that launch shell-level actions: opening a path through its
 * associated handler, starting a zalsalio: protocol link, and opening the Windows programs control
 * panel applet. Each method builds the command and hands it to the starter, which does the actual
 * launch.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using NorveVia.UI.Core;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using TraceLogger = NorveVia.UI.Framework.Log.ComponentTracer;

namespace NorveVia.UI.Common.Processes;

public static class WindowsShell
{
    private static readonly TraceLogger Trace = TraceLogger.Get("StartProcess");

    /// <summary>
    /// With UseShellExecute and the "open" verb, a document opens in its associated application and
    /// a URL opens in the default handler. A null or whitespace path is rejected before anything is
    /// traced or started.
    /// </summary>
    public static void Open(this IProcessStarter processStarter, [NotNull] string path)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(path);

        Trace.TraceInformation($"Open: '{path}'");

        var info = new ProcessStartInfo(path)
        {
            UseShellExecute = true,
            Verb = "open"
        };

        processStarter.StartProcess(info);
    }

    /// <summary>
    /// For example, OpenDocuments becomes the single string "zalsalio:openDocuments", which the
    /// starter resolves through the registered protocol handler.
    /// </summary>
    public static void StartZalsalio(this IProcessStarter processStarter, ZalsalioNavigationArgument zalsalioNavigationArgument)
    {
        // Each navigation argument maps to a fixed token after the zalsalio: scheme. An unmapped value
        // throws before anything is started.
        var argument = zalsalioNavigationArgument switch
        {
            ZalsalioNavigationArgument.Run => "run",
            ZalsalioNavigationArgument.RunPromoPremium => "runPromoPremium",
            ZalsalioNavigationArgument.OpenDocuments => "openDocuments",
            ZalsalioNavigationArgument.OpenPasswordCheck => "openPasswordCheck",
            _ => throw new UnexpectedValueException(zalsalioNavigationArgument)
        };
        processStarter.StartProcess($"zalsalio:{argument}");
    }

    public static void OpenControlPanel(this IProcessStarter processStarter)
    {
        Trace.TraceInformation("Open control panel");

        // Taking rundll32.exe from Environment.SystemDirectory means the system copy runs, not one
        // found on the search path. Shell32's Control_RunDLL entry point then opens appwiz.cpl.
        processStarter.StartProcess(
            LongPath.Combine(Environment.SystemDirectory, "rundll32.exe"),
            "shell32.dll,Control_RunDLL appwiz.cpl");
    }
}
