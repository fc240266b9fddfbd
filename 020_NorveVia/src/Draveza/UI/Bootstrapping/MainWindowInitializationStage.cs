using System.Threading;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// The stage that ends when the main window is on screen: the WPF app stage creates the main
    /// window container, whose views tell this stage (through <see cref="IMainWindowCreationNotifier"/>)
    /// when they are created. The stage completes once the container and its content (the view or
    /// its stub) are there, so its continuations find the main window's regions.
    /// </summary>
    public sealed class MainWindowInitializationStage : BaseInitializationStage, IMainWindowCreationNotifier
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Bootstrapper");

        private readonly ManualResetEventSlim _containerCreated = new ManualResetEventSlim(false);
        private readonly ManualResetEventSlim _contentCreated = new ManualResetEventSlim(false);

        public void NotifyMainWindowContainerCreated()
        {
            Tracer.TraceInformation("Main window container created");
            _containerCreated.Set();
        }

        public void NotifyMainWindowViewCreated()
        {
            Tracer.TraceInformation("Main window view created");
            _contentCreated.Set();
        }

        public void NotifyMainWindowStubCreated()
        {
            Tracer.TraceInformation("Main window stub created");
            _contentCreated.Set();
        }

        /// <summary>
        /// The dashboard's stub stands for the main window's content until the dashboard is built.
        /// </summary>
        public void NotifyUnifiedDashboardStubCreated()
        {
            Tracer.TraceInformation("Unified dashboard stub created");
            _contentCreated.Set();
        }

        protected override void Run(IUnityContainer container)
        {
            _containerCreated.Wait();
            _contentCreated.Wait();
        }
    }
}
