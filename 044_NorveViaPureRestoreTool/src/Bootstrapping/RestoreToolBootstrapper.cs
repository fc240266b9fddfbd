using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;

namespace NorveVia.Pure.RestoreTool.Bootstrapping
{
  /// <summary>
  /// Bootstraps container with IoC objects.
  /// </summary>
  public sealed class RestoreToolBootstrapper : IBootstrapper
  {
    private readonly IBootstrapper _configuredBootstrapper;

    /// <summary>
    /// Initializes a new instance of the <see cref="RestoreToolBootstrapper"/> class.
    /// </summary>
    /// <param name="container">The container.</param>
    public RestoreToolBootstrapper(IUnityContainer container)
    {
      Guard.ArgumentIsNotNull(container);
      // The order matters. Exception handling wraps everything, the container is filled before
      // listeners and deciders resolve from it, and the main window is shown before services are
      // set up for shutdown.
      this._configuredBootstrapper = new ProcessExceptionsBootstrapperWrapper(
        new CompositeBootstrapper(
          new SetWorkingDirectoryBootstrapper(),
          new RestoreToolContainerBootstrapper(container),
          new NativeEventsListenersBootstrapper(container),
          new SetDecidersBootstrapper(container),
          new ShowMainWndowBootstrapper(),
          new ShutdownServicesBootstrapper(container)));
    }

    /// <inheritdoc/>
    public void Run()
    {
      this._configuredBootstrapper.Run();
    }
  }
}
