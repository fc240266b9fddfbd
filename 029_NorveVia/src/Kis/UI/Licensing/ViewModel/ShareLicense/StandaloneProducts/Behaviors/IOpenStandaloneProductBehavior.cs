/*
 * Exposes a single command for opening a standalone product.
 */
using System.Windows.Input;

namespace NorveVia.Kis.UI.Licensing.ViewModel.ShareLicense.StandaloneProducts.Behaviors
{
  public interface IOpenStandaloneProductBehavior
  {
    ICommand OpenCommand { get; }
  }
}
