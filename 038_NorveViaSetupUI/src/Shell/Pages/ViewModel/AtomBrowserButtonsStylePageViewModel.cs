/*
 * Exposes five commands for a setup page, each of which, when executed, passes one fixed action
 * name to SubmitAction from the base page view model; that base class also receives the callback
 * and model provider given at construction.
 */
using System.Windows.Input;
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel
{
    public sealed class AtomBrowserButtonsStylePageViewModel : BaseWpfPageViewModel
    {
        public AtomBrowserButtonsStylePageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider) :
            base(callback, modelProvider)
        {
            // Accepting and installing sends the same "Next" action as moving forward, while Back
            // sends "Prev".
            AcceptAndInstall = new DelegateCommand(() => SubmitAction("Next"));
            Skip = new DelegateCommand(() => SubmitAction("Skip"));
            Back = new DelegateCommand(() => SubmitAction("Prev"));
            ShowEula = new DelegateCommand(() => SubmitAction("AboutEULA"));
            ShowPrivacyPolicy = new DelegateCommand(() => SubmitAction("AboutPrivacyPolicy"));
        }

        public ICommand AcceptAndInstall { get; set; }

        public ICommand Skip { get; set; }

        public ICommand Back { get; set; }

        public ICommand ShowEula { get; set; }

        public ICommand ShowPrivacyPolicy { get; set; }
    }
}
