namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedEmail.ViewModel.Free
{
    /// <summary>
    /// Kind of promo link shown in the free version.
    /// </summary>
    public enum PromoRequestType
    {
        BreachHistory,

        /// <summary>
        /// Ссылка для регулярной проверки
        /// </summary>
        RegularCheck,

        /// <summary>
        /// Ссылка для ручной проверки
        /// </summary>
        ManualCheck
    }
}
