/*
 * Builds the model of the file advisor screen for one file. The constructor reads basic file
 * information synchronously, asks the factory for the file-info and reputation child models, and
 * sets up a command that starts a virus scan of the file. The reputation child begins its own
 * background queries as soon as it is created.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Platform.UI.Ksn.ViewModel
{
  public sealed class FileAdvisorViewModel : BaseViewModel
  {
    /// <summary>
    /// filePath must be non-empty. The file info is fetched before the children are created, and
    /// the same path goes to the reputation model.
    /// </summary>
    public FileAdvisorViewModel(ProductType productType, FileAdvisorService fileAdvisorService, IPlatformScanTaskManager scanTaskManager, IPlatformViewNavigator viewNavigator, FileAdvisorViewModelFactory fileAdvisorViewModelFactory, string filePath)
    {
      Guard.ArgumentIsNotNull(scanTaskManager, nameof(scanTaskManager));
      Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
      Guard.ArgumentIsNotNull(fileAdvisorViewModelFactory, nameof(fileAdvisorViewModelFactory));
      Guard.ArgumentIsNotNullOrEmpty(filePath, nameof(filePath));

      var fileInfoOption = fileAdvisorService.TryGetFileInfo(filePath);
      FileInfo = fileAdvisorViewModelFactory.CreateFileAdvisorFileInfoViewModel(fileInfoOption);
      TrustedInfo = fileAdvisorViewModelFactory.CreateFileAdvisorTrustedInfoViewModel(filePath);
      // The command lambda captures the navigator and scan manager directly instead of storing
      // them in fields.
      ScanForVirusesCommand = new DelegateCommand(() => ScanForViruses(viewNavigator, scanTaskManager));
      ProductType = productType;
    }

    public ProductType ProductType { get; }

    public FileAdvisorTrustedInfoViewModel TrustedInfo
    {
      get => _trustedInfo;
      private set
      {
        _trustedInfo = value;
        RaisePropertyChanged(nameof(TrustedInfo));
      }
    }

    public FileAdvisorFileInfoViewModel FileInfo
    {
      get => _fileInfo;
      private set
      {
        _fileInfo = value;
        RaisePropertyChanged(nameof(FileInfo));
      }
    }

    public ICommand ScanForVirusesCommand { get; }

    /// <summary>
    /// The scan view is shown first on the calling thread. The scan task is then created on a
    /// worker task, so the command returns without waiting, and its out result is discarded. The
    /// path is read from FileInfo when the command runs.
    /// </summary>
    private void ScanForViruses(IPlatformViewNavigator viewNavigator, IPlatformScanTaskManager scanTaskManager)
    {
      viewNavigator.ShowScan(EmptyPurchaseScenario.Instance);
      Task.Factory.StartNew(() =>
      {
        scanTaskManager.CreateAndRunCustomScanTask(new[] { FileInfo.FilePath }, out _);
      });
    }

    private FileAdvisorTrustedInfoViewModel _trustedInfo;
    private FileAdvisorFileInfoViewModel _fileInfo;
  }
}
