/*
 * Agreement page view model that adds a single bundle flag read once from the page model; the base
 * commands and agreement text are inherited unchanged.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Agreements
{
    using NorveVia.Setup.UI.Services;

    public sealed class KsnMarketingAgreementPageViewModel : BaseAgreementPageViewModel
    {
        public KsnMarketingAgreementPageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider)
            : base(callback, modelProvider)
        {
            IsKsdeInstalledInBundle = (bool)PageModel[WpfModelDataId.HasKsdeInBundle];
        }

        public bool IsKsdeInstalledInBundle { get; }
    }
}
