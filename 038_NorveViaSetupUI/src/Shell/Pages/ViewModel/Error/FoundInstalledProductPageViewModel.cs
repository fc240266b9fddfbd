/*
 * View model for the found-installed-product page that turns three buttons into actions for the
 * setup logic. Cancel reports "Close" and continue reports "Next". Learn-more goes through the
 * external-navigation command type and reports "LearnMore". Each command only submits its action
 * string with this page's name.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Error
{
    using System.Windows.Input;
    using NorveVia.Setup.UI.Services;
    using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
    using NorveVia.UI.Core.Wpf;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class FoundInstalledProductPageViewModel : BaseWpfPageViewModel
    {
        public FoundInstalledProductPageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider)
            : base(callback, modelProvider)
        {
            CancelInstallation = new DelegateCommand(() => SubmitAction("Close"));
            ContinueInstallation = new DelegateCommand(() => SubmitAction("Next"));
            // Uses NavigateExternalCommand instead of DelegateCommand, but the action it submits
            // still goes through the same callback as the other commands.
            LearnMore = new NavigateExternalCommand(() => SubmitAction("LearnMore"));
        }

        public ICommand CancelInstallation { get; }

        public ICommand ContinueInstallation { get; }

        public ICommand LearnMore { get; }
    }
}
