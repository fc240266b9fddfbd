using System.Windows;
using NorveVia.Kis.UI.MainWindow.View;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.Prism;
using NorveVia.UI.Core.Bootstrapping;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Kis.UI.Bootstrapping
{
    /// <summary>
    /// Prism bootstrapper of the products: the product registers its main window container and
    /// the view model of it, and the container built from that registration becomes the shell and
    /// the application's main window.
    /// </summary>
    public abstract class PrismBootstrapper : PrismBootstrapperBase
    {
        protected PrismBootstrapper(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Registers <see cref="AppMainWindowContainer"/> and its view model (and the services the
        /// container needs) in <see cref="PrismBootstrapperBase.Container"/>.
        /// </summary>
        protected abstract void RegisterMainWindowContainer();

        protected override void ConfigureContainer()
        {
            base.ConfigureContainer();
            this.Container.RegisterInstance<CommonServiceLocator.IServiceLocator>(new RapidUnityContainerServiceLocator(this.Container));
        }

        protected override void ConfigureServiceLocator()
        {
            // Prism's region adapters and behaviors are resolved through the common locator.
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => this.Container.Resolve<CommonServiceLocator.IServiceLocator>());
            ServiceLocator.SetContainer(this.Container);
        }

        protected override DependencyObject CreateShell()
        {
            this.RegisterMainWindowContainer();
            return this.Container.ResolveView<AppMainWindowContainer>();
        }

        /// <summary>
        /// The container is not shown here: navigation shows the main window when it is asked for.
        /// </summary>
        protected override void InitializeShell()
        {
            Application.Current.MainWindow = (Window)this.Shell;
        }
    }
}
