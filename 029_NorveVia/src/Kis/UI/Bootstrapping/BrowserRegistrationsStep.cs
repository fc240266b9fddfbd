/*
 * Queues registration of the browser passthrough filter on the UI thread at normal priority,
 * resolving the host validator from the container when the queued call runs.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.BrowserFilter;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using System.Windows.Threading;
using NorveVia.Kis.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// Step to register browsers for UI thread.
    /// </summary>
    public sealed class BrowserRegistrationsStep : BaseInitializationStep
    {
        protected override void Execute(IUnityContainer container)
        {
            // Release mode always registers; outside it, the -noushata switch on the command line
            // turns registration off.
            bool regBrosers = NativeConstants.IsReleaseMode || !Environment.CommandLine.Contains("-noushata");
            if (regBrosers)
                Executers.InUiAsync(() => BrowserPassthrough.RegisterFilter(IntPtr.Zero, container.Resolve<IHostValidator>()), DispatcherPriority.Normal);
        }
    }
}
