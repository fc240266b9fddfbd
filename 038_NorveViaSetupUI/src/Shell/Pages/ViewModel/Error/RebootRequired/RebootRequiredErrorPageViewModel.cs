/*
 * View model for the reboot-required error page. It reads two flags from the page model, one for a
 * manual launch after reboot and one for removal of incompatible software. Its single command
 * reports "Restart" for this page. Both model entries must be present and be bools, or
 * construction throws.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Error.RebootRequired
{
    using System.Windows.Input;
    using NorveVia.Setup.UI.Services;
    using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class RebootRequiredErrorPageViewModel : BaseWpfPageViewModel
    {
        public RebootRequiredErrorPageViewModel(IActionCallback callback, IWpfPageModelProvider modelProvider)
            : base(callback, modelProvider)
        {
            // Read once at construction, so later changes to the provider's model do not reach
            // this page.
            IsManualLaunch = (bool)PageModel[WpfModelDataId.IsManualLaunchAfterReboot];
            IsIncompatibleSoftRemovedReason = (bool)PageModel[WpfModelDataId.IsIncompatibleSoftRemovedReason];
            Reboot = new DelegateCommand(() => SubmitAction("Restart"));
        }

        public bool IsManualLaunch { get; }

        public bool IsIncompatibleSoftRemovedReason { get; }

        public ICommand Reboot { get; }
    }
}
