/*
 * Agreement page view model that keeps the base commands and text and adds two flags, one for the
 * bundle and one for the wizard step. Both are read once from the page model, and construction
 * fails if either entry is missing.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Agreements
{
    using NorveVia.Setup.UI.Services;

    public sealed class KsnAgreementPageViewModel : BaseAgreementPageViewModel
    {
        public KsnAgreementPageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider)
            : base(callback, modelProvider)
        {
            IsKsdeInstalledInBundle = (bool)PageModel[WpfModelDataId.HasKsdeInBundle];
            IsWizardStep = (bool)PageModel[WpfModelDataId.IsWizardStep];
        }

        public bool IsKsdeInstalledInBundle { get; }

        public bool IsWizardStep { get; }
    }
}
