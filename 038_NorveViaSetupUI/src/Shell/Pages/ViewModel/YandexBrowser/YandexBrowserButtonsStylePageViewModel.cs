/*
 * Maps the Yandex Browser buttons page's five commands to action names. The back command submits
 * "Prev", not "Back", and the two agreement links use NavigateExternalCommand.
 */
using NorveVia.Setup.UI.Services;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.YandexBrowser
{
  public sealed class YandexBrowserButtonsStylePageViewModel : YandexBrowserPageBaseViewModel
  {
    public YandexBrowserButtonsStylePageViewModel(
      IActionCallback callback,
      IWpfPageModelProvider modelProvider) : base(callback, modelProvider)
    {

    }

    /// <summary>
    /// The base constructor calls this before this class's constructor body runs. It must therefore
    /// use only state the base has already set up.
    /// </summary>
    protected override void InitializeCommands()
    {
      AcceptAndInstall = new DelegateCommand(() => SubmitAction("Next"));
      Skip = new DelegateCommand(() => SubmitAction("Skip"));
      Back = new DelegateCommand(() => SubmitAction("Prev"));
      ShowYandexBrowserAgreement = new NavigateExternalCommand(() => SubmitAction("Browser"));
      ShowYandexServicesAgreement = new NavigateExternalCommand(() => SubmitAction("Services"));
    }
  }
}
