/*
 * Creates the file advisor child models from the Unity container, overriding one constructor
 * dependency by type with the caller's value while the container supplies the rest.
 */
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.Platform.UI.Ksn.ViewModel
{
  public sealed class FileAdvisorViewModelFactory
  {
    public FileAdvisorViewModelFactory(IUnityContainer container)
    {
      Guard.ArgumentIsNotNull(container, nameof(container));
      _container = container;
    }

    public FileAdvisorFileInfoViewModel CreateFileAdvisorFileInfoViewModel(Option<FileInfo> fileInfoOption)
    {
      return _container.Resolve<FileAdvisorFileInfoViewModel>(new DependencyOverride<Option<FileInfo>>(fileInfoOption));
    }

    /// <summary>
    /// The string override fills the filePath parameter; the service and the network status
    /// provider are resolved by the container.
    /// </summary>
    public FileAdvisorTrustedInfoViewModel CreateFileAdvisorTrustedInfoViewModel(string filePath)
    {
      return _container.Resolve<FileAdvisorTrustedInfoViewModel>(new DependencyOverride<string>(filePath));
    }

    private readonly IUnityContainer _container;
  }
}
