/*
 * Exposes agreement text read once from the page model and a command that submits the "Back"
 * action through the base view model.
 */
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel
{
  public sealed class RdpPageViewModel : BaseWpfPageViewModel
  {
    public RdpPageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider) : base(callback, modelProvider)
    {
      // A direct cast, so a stored value that is not a string throws InvalidCastException during
      // construction.
      AgreementText = (string)PageModel[WpfModelDataId.AgreementText];

      Back = new DelegateCommand(() => SubmitAction("Back"));
    }

    public string AgreementText { get; }

    public ICommand Back { get; }
  }
}
