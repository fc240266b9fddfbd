namespace NorveVia.Platform.BL.Contracts.SingleSignOn
{
    /// <summary>
    /// Данные провайдера авторизации
    /// </summary>
    public enum IdentityProviderId
    {
        /// <summary>
        /// Идентификатор APPLE.
        /// </summary>
        Apple = 0,

        /// <summary>
        /// Идентификатор Google
        /// </summary>
        Google = 1,

        /// <summary>
        /// Идентификатор Facebook
        /// </summary>
        Facebook = 2,

        /// <summary>
        /// Идентификатор Yandex
        /// </summary>
        Yandex = 3,

        /// <summary>
        /// Идентификатор VK
        /// </summary>
        VK = 4,

        /// <summary>
        /// Неизвестный провайдер
        /// </summary>
        Unknown = 5,

        /// <summary>
        /// The product's own identity service (its URL comes from the UCP settings): the next free value.
        /// </summary>
        UIS = 6
    }
}
