/*
 * Agreement page view model that adds one flag to the base behaviour, read from the
 * HasKsdeInBundle page-model entry; a missing entry or a non-bool value throws at construction.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Agreements
{
    using NorveVia.Setup.UI.Services;

    public sealed class EulaNoticeAgreementPageViewModel : BaseAgreementPageViewModel
    {
        public EulaNoticeAgreementPageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider)
            : base(callback, modelProvider)
        {
            IsKsdeInstalledInBundle = (bool)PageModel[WpfModelDataId.HasKsdeInBundle];
        }

        public bool IsKsdeInstalledInBundle { get; }
    }
}
