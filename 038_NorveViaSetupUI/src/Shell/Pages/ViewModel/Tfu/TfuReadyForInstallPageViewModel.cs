/*
 * Page view model with a single Close command that passes the action name "Close" to the base
 * class's SubmitAction. The callback and model provider go to the base constructor unchanged.
 */
using System.Windows.Input;
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Tfu
{
  public sealed class TfuReadyForInstallPageViewModel: BaseWpfPageViewModel
  {
    public TfuReadyForInstallPageViewModel(IActionCallback callback,
                                           IWpfPageModelProvider modelProvider)
      : base(callback, modelProvider)
    {
      Close = new DelegateCommand(() => SubmitAction("Close"));
    }

    public ICommand Close { get; }
  }
}
