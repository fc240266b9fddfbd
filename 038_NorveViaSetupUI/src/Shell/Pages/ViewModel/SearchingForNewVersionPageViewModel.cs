/*
 * Reads once whether the version check may be skipped and exposes a command that submits the
 * "Skip" action. The flag does not change after construction.
 */
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel
{
  public sealed class SearchingForNewVersionPageViewModel : BaseWpfPageViewModel
  {
    public bool CanSkipVersionCheck { get; }

    public ICommand SkipCheckingForNewVersion { get; }

    public SearchingForNewVersionPageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider) : base(callback, modelProvider)
    {
      // This is an unboxing cast, so an entry that is missing (null) or is not a bool throws
      // during construction.
      CanSkipVersionCheck = (bool)PageModel[WpfModelDataId.CanSkipCheckVersion];
      SkipCheckingForNewVersion = new DelegateCommand(() => SubmitAction("Skip"));
    }
  }
}
