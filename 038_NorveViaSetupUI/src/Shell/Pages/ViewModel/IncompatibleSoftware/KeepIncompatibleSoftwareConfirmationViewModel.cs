/*
 * Backs the keep-software confirmation dialog. Each of its three commands submits "Next", "Close"
 * or "LearnMore" through the callback, together with the page id captured at construction.
 */
using System.Windows.Input;
using NorveVia.Setup.UI.Services;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.IncompatibleSoftware
{
    public sealed class KeepIncompatibleSoftwareConfirmationViewModel : InteractionObject
    {
        public KeepIncompatibleSoftwareConfirmationViewModel([NotNull] IActionCallback callback, string pageId)
        {
            // Keeping the software is reported as "Next" under the dialog's page id, not under a
            // separate keep action.
            KeepSoft = new DelegateCommand(() => callback.SubmitAction(pageId, "Next"));
            Close = new DelegateCommand(() => callback.SubmitAction(pageId, "Close"));
            LearnMore = new NavigateExternalCommand(() => callback.SubmitAction(pageId, "LearnMore"));
        }

        public ICommand KeepSoft { get; private set; }

        public ICommand Close { get; private set; }

        public ICommand LearnMore { get; private set; }
    }
}
