/*
 * Holds an error message and two commands for a view that confirms a delete error. Running either
 * command reports a fixed action name ("Close" or "LearnMore") together with the page id to the
 * supplied callback.
 */
using System.Windows.Input;
using NorveVia.Setup.UI.Services;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.IncompatibleSoftware
{
  public sealed class IncompatibleSoftwareDeleteErrorConfirmationViewModel
    : InteractionObject
  {
    public IncompatibleSoftwareDeleteErrorConfirmationViewModel(IActionCallback callback, string pageId, string errorDescription)
    {
      Guard.ArgumentIsNotNullOrEmpty(errorDescription, null, nameof(errorDescription));

      ErrorDescription = errorDescription;
      // The lambdas capture the callback and page id. So the callback is reached only when a
      // command runs, not when the model is built.
      Close = new DelegateCommand(() => callback.SubmitAction(pageId, "Close"));
      LearnMore = new NavigateExternalCommand(() => callback.SubmitAction(pageId, "LearnMore"));
    }

    public string ErrorDescription { get; }
    public ICommand Close { get; }
    public ICommand LearnMore { get; }
  }
}
