/*
 * Backs the must-remove confirmation dialog. Unlike the keep dialog, it has no command to go on:
 * only Close and LearnMore, both submitted with the page id captured at construction.
 */
using System.Windows.Input;
using NorveVia.Setup.UI.Services;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.IncompatibleSoftware
{
    public class MustRemoveIncompatibleSoftwareConfirmationViewModel : InteractionObject
    {
        public MustRemoveIncompatibleSoftwareConfirmationViewModel([NotNull] IActionCallback callback, string pageId)
        {
            Close = new DelegateCommand(() => callback.SubmitAction(pageId, "Close"));
            LearnMore = new NavigateExternalCommand(() => callback.SubmitAction(pageId, "LearnMore"));
        }

        public ICommand Close { get; private set; }

        public ICommand LearnMore { get; private set; }
    }
}
