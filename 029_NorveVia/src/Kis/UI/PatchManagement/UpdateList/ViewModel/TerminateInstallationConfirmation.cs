/*
 * Confirmation for ending an update installation, which carries the list item and whether the
 * installation can continue in the background.
 */
namespace NorveVia.Kis.UI.PatchManagement.UpdateList.ViewModel
{
    public sealed class TerminateInstallationConfirmation : CommonUpdateConfirmation
    {
        private readonly bool _canInstallInBackground;

        public TerminateInstallationConfirmation(ThirdPartyUpdateListItemViewModel viewModel, bool canInstallInBackground)
            : base(viewModel)
        {
            _canInstallInBackground = canInstallInBackground;
        }

        public bool CanInstallInBackground
        {
            get { return _canInstallInBackground; }
        }
    }
}
