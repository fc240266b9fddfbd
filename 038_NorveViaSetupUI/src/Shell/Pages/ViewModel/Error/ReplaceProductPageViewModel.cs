/*
 * View model for the replace-product page with two commands, cancel and continue. They report
 * "Close" and "Next" respectively for this page through the shared action callback. The commands
 * need no page-model data other than the page name.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Error
{
    using System.Windows.Input;
    using NorveVia.Setup.UI.Services;
    using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class ReplaceProductPageViewModel : BaseWpfPageViewModel
    {
        public ReplaceProductPageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider)
            : base(callback, modelProvider)
        {
            CancelInstallation = new DelegateCommand(() => SubmitAction("Close"));
            ContinueInstallation = new DelegateCommand(() => SubmitAction("Next"));
        }

        public ICommand CancelInstallation { get; }

        public ICommand ContinueInstallation { get; }
    }
}
