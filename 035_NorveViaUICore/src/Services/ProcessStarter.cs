using System.Diagnostics;

namespace NorveVia.UI.Core.Services;

/// <summary>
/// Starts processes through <see cref="Process.Start(ProcessStartInfo)"/>.
/// </summary>
public sealed class ProcessStarter : IProcessStarter
{
    public Process? StartProcess(ProcessStartInfo processStartInfo)
    {
        Guard.ArgumentIsNotNull(processStartInfo);
        return Process.Start(processStartInfo);
    }
}

/// <summary>
/// The short forms of <see cref="IProcessStarter.StartProcess"/>: a file, document or URI (such as
/// "scheme:argument") opened by the shell, with optional command-line arguments.
/// </summary>
public static class ProcessStarterExtensions
{
    public static Process? StartProcess(this IProcessStarter processStarter, string fileName) =>
        processStarter.StartProcess(fileName, string.Empty);

    public static Process? StartProcess(this IProcessStarter processStarter, string fileName, string arguments)
    {
        Guard.ArgumentIsNotNull(processStarter);
        Guard.ArgumentIsNotNullOrEmpty(fileName);

        return processStarter.StartProcess(new ProcessStartInfo(fileName, arguments ?? string.Empty) { UseShellExecute = true });
    }
}
