/*
 * The base for chat messages that show an HTML form in an embedded browser and submit it through a
 * command. The item passes itself as the page-load callback when building the browser options. A
 * successful load then enables SubmitCommand, and a failed load is forwarded to the subclass's
 * OnLoadFailure.
 */
using System;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.Services;
using NorveVia.UI.Core.Browser.Services.StatusCodes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

public abstract class HtmlFormMessageItem<THandler> : LicenseActivationMessageItem<THandler>, IPageLoadedCallback where THandler : class, IHybridActivationHandler
{
  public BrowserControlOptions BrowserOptions { get; }

  public DelegateCommand SubmitCommand { get; }

  public bool IsContentLoaded { get; private set; }

  protected HtmlFormMessageItem(THandler handler, IWizardViewModel wizardViewModel, LicenseActivationRegistrationCommandProvider scriptObject, BrowserControlOptionsFactory browserOptionsFactory)
    : base(handler, wizardViewModel)
  {
    Guard.ArgumentIsNotNull(scriptObject);
    Guard.ArgumentIsNotNull(browserOptionsFactory);

    BrowserOptions = browserOptionsFactory.CreateBrowserControlOptions(scriptObject, this, true);
    // Submitting stays disabled until PageLoadedSuccessfully sets IsContentLoaded.
    SubmitCommand = new DelegateCommand(SubmitFormData, () => IsContentLoaded);
  }

  protected abstract void SubmitFormData();

  void IPageLoadedCallback.PageLoadedSuccessfully(Uri? uri, bool canGoBack)
  {
    IsContentLoaded = true;
    // The command re-queries IsContentLoaded only when notified, so without this call the submit
    // button would stay disabled after the page loads.
    SubmitCommand.RaiseCanExecuteChanged();
  }

  void IPageLoadedCallback.PageLoadFailed(WebConnection webConnection)
  {
    OnLoadFailure();
  }

  protected abstract void OnLoadFailure();
}
