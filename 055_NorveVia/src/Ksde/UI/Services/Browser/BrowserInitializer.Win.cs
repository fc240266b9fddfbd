/*
 * Supplies a browser warmup that does nothing and returns an already-completed task.
 */
using System.Threading.Tasks;
using NorveVia.UI.Core.Visuals.Services;

namespace NorveVia.Ksde.UI.Services.Browser
{
    internal sealed class BrowserInitializer : IBrowserInitializer
    {
        public Task StartWarmup() => Task.CompletedTask;
    }
}
