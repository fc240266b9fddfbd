namespace NorveVia.Kart.UI.Tracing
{
    /// <summary>
    /// Полный список идентификаторов траес-компонентов.
    /// </summary>
    public static class TraceComponents
    {
        /// <summary>
        /// Локальная регистрация.
        /// </summary>
        public static readonly string Registration = "Registration";

        /// <summary>
        /// Миграция.
        /// </summary>
        public static readonly string Migration = "Migration";

        /// <summary>
        /// Отправка статистики локальной регистрации.
        /// </summary>
        public static readonly string RegistrationStatistic = "RegistrationStatistic";

        /// <summary>
        /// Подбор базовых настроек продукта.
        /// </summary>
        public static readonly string Onboarding = "Onboarding";

        /// <summary>
        /// Прочие документы.
        /// </summary>
        public static readonly string Agreements = "Agreements";

        /// <summary>
        /// Централизованное соглашение.
        /// </summary>
        public static readonly string AgreementsManager = "AgreementsManager";

        /// <summary>
        /// Отправка статистики KART.
        /// </summary>
        public static readonly string KartStatistic = "KartStatistic";

        /// <summary>
        /// Триал.
        /// </summary>
        public static readonly string Trial = "Trial";
    }
}
