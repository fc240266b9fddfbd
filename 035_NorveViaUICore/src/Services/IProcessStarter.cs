/*
 * Starts a process from ProcessStartInfo; the returned Process may be null.
 */
using System.Diagnostics;

namespace NorveVia.UI.Core.Services;

public interface IProcessStarter
{
    Process? StartProcess(ProcessStartInfo processStartInfo);
}
