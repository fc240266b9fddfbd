using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel
{
    /// <summary>
    /// Контроллер для списка телефонов
    /// </summary>
    public interface IPhoneNumberOverviewListController
    {
        /// <summary>
        /// Удалить телефон из списка
        /// </summary>
        /// <param name="phoneNumberOverview">телефон</param>
        void Remove(PhoneNumberOverview phoneNumberOverview);

        /// <summary>
        /// oldData and newData let the list compare the results before and after.
        /// </summary>
        void OnCheckComplete(PhoneNumberOverview vm, DetectedCompromisedAccountData oldData, DetectedCompromisedAccountData newData);
    }
}
