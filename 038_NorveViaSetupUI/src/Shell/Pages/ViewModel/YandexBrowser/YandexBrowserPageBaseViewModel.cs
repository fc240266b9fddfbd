/*
 * Base for Yandex Browser pages that declares five command properties and fills them through the
 * abstract InitializeCommands hook. Subclasses override the hook to choose each command's action
 * name.
 */
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.YandexBrowser
{
  public abstract class YandexBrowserPageBaseViewModel : BaseWpfPageViewModel
  {
    protected abstract void InitializeCommands();

    public YandexBrowserPageBaseViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider) : base(callback, modelProvider)
    {
      // This virtual call runs the override before any derived constructor body. Fields that a
      // subclass assigns in its constructor still hold their default values at this point.
      InitializeCommands();
    }

    public ICommand AcceptAndInstall { get; protected set; }

    public ICommand Skip { get; protected set; }

    public ICommand Back { get; protected set; }

    public ICommand ShowYandexBrowserAgreement { get; protected set; }

    public ICommand ShowYandexServicesAgreement { get; protected set; }
  }
}
