/*
 * WPF application object: the constructor stores the injected Unity container, and startup creates
 * a RestoreToolBootstrapper over it, runs it and keeps it in a static field.
 */
using System.Windows;
using NorveVia.Pure.RestoreTool.Bootstrapping;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Pure.RestoreTool
{
    public partial class App
    {
        private readonly IUnityContainer _container;

        private static IBootstrapper _bootstrapper;

        public App(IUnityContainer container)
        {
            _container = container;
            InitializeComponent();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            Guard.Assert(_bootstrapper == null, "_bootstrapper must be null");

            RestoreToolBootstrapper bootstrapper = new RestoreToolBootstrapper(_container);
            bootstrapper.Run();
            // Stored only after Run returns, so the null assertion above still holds while the
            // bootstrapper runs.
            _bootstrapper = bootstrapper;
        }
    }
}
