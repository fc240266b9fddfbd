using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    /// <summary>
    /// Controller for overviews that belong to no list (the single result page). Check completion
    /// and removal do nothing.
    /// </summary>
    public sealed class FakePhoneNumberOverviewListController : IPhoneNumberOverviewListController
    {
        void IPhoneNumberOverviewListController.OnCheckComplete(
            PhoneNumberOverview vm,
            DetectedCompromisedAccountData oldData,
            DetectedCompromisedAccountData newData)
        {
        }

        void IPhoneNumberOverviewListController.Remove(PhoneNumberOverview phoneNumberOverview)
        {
        }
    }
}
