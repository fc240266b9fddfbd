namespace NorveVia.UI.Core.Shared.Statistics
{
    /// <summary>
    /// Members use implicit values, so inserting a member in the middle renumbers every member
    /// after it.
    /// </summary>
    public enum StatisticProneFeature
    {
        UcpRegistration,
        ContextualPromotion,
        CompromisedAccounts,
        CompromisedPhoneNumber,
        EoL,
        CompromisedAccounts_Free,
        IpmNews,
        VpnFeature,
        KfaMigrateToKsc,
        /// <summary>
        /// Фича для отправки статистики, как в LMS (через IStatisticsSender)
        /// </summary>
        TryTrialOffer,
        /// <summary>
        /// Фича для отправки статистики о переходах, открытиях, закрытиях, показах в подсказке в UI, созданном веб-сервером
        /// </summary>
        UpdatableUi,
        // The migration-to-free-tier statistics sink's feature (the next value; no file gives one).
        MigrationToFreeTier,
        // The SaaS features promo statistics sink's feature (the next value; no file gives one).
        SaasFeaturesPromo
    }
}
