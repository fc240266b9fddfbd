/*
 * Shared base for agreement pages that reads the agreement text from the page model. It also
 * builds accept, refuse and back commands, each reporting a fixed action string for the current
 * page. The commands are virtual so that a subclass can substitute its own, as the EULA page does
 * for Accept.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Agreements
{
    using System.Windows.Input;
    using NorveVia.Setup.UI.Services;
    using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
    using NorveVia.UI.Framework.Mvvm;

    public abstract class BaseAgreementPageViewModel : BaseWpfPageViewModel
    {
        public BaseAgreementPageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider)
            : base(callback, modelProvider)
        {
            // The dictionary indexer throws if the page model has no AgreementText entry, and the
            // cast fails if the value is not a string.
            AgreementText = (string)PageModel[WpfModelDataId.AgreementText];

            Accept = new DelegateCommand(() => SubmitAction("Agree"));
            Refuse = new DelegateCommand(() => SubmitAction("NotAgree"));
            Back = new DelegateCommand(() => SubmitAction("Prev"));
        }

        public string AgreementText { get; }

        public virtual ICommand Accept { get; }

        public virtual ICommand Refuse { get; }

        public virtual ICommand Back { get; }
    }
}
