/*
 * Standalone product behavior: a download command, plus whether the product is already installed.
 */
using System.Windows.Input;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Behaviors
{
  public interface IStandaloneProductBehavior
  {
    ICommand DownloadCommand { get; }

    bool IsInstalled { get; }
  }
}
