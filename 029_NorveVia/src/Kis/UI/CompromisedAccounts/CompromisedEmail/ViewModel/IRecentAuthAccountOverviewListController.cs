namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel
{
    /// <summary>
    /// Интерфейс для ViewModel CompromisedAccountsCheckResultViewModel.
    /// Обеспечивает доступ к свойствам и методам, общим для Free-версии и полной версии.
    /// </summary>
    public interface IRecentAuthAccountOverviewListController
    {
        /// <summary>
        /// False in the free version. Callers use it to limit what the list offers.
        /// </summary>
        bool IsFullFunctionality
        {
            get;
        }

        void Navigate(RecentAuthAccountOverview vm);

        void SetRegularCheck(RecentAuthAccountOverview vm);

        /// <summary>
        /// Check this before SetRegularCheck, because the number of regular checks is limited.
        /// </summary>
        bool CanSetRegularCheck();

        /// <summary>
        /// Hides the account's current breaches, so they are no longer shown as new.
        /// </summary>
        void MarkIgnored(RecentAuthAccountOverview vm);
    }
}
