using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    /// <summary>
    /// Интерфейс для ViewModel CompromisedAccountsCheckResultViewModel.
    /// Обеспечивает доступ к свойствам и методам, общим для Free-версии и полной версии.
    /// </summary>
    public interface IRegularCheckAccountOverviewListController
    {
        bool IsFullFunctionality
        {
            get;
        }

        /// <summary>
        /// oldData and newData let the list compare the results before and after.
        /// </summary>
        void OnCheckComplete(RegularCheckAccountOverview vm, DetectedCompromisedAccountData oldData,
            DetectedCompromisedAccountData newData);

        void Navigate(RegularCheckAccountOverview vm);

        void Remove(RegularCheckAccountOverview vm);
    }
}
