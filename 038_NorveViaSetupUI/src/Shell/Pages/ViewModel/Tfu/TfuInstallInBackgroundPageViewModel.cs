/*
 * Backs a background-install page that reads nothing from the page model. Its only behaviour is a
 * command that submits the "Close" action through the base view model.
 */
using System.Windows.Input;
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Tfu
{
  public sealed class TfuInstallInBackgroundPageViewModel : BaseWpfPageViewModel
  {
    public TfuInstallInBackgroundPageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider) : base(callback, modelProvider)
    {
      Close = new DelegateCommand(() => SubmitAction("Close"));
    }

    public ICommand Close { get; }
  }
}
