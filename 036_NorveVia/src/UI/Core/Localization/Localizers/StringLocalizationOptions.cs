namespace NorveVia.UI.Core.Localization.Localizers
{
    /// <summary>
    /// Настройки локализации строк
    /// </summary>
    public enum StringLocalizationOptions
    {
        /// <summary>
        /// Zero, the default value: the key is used as given.
        /// </summary>
        None,

        /// <summary>
        /// Приводит ключ к нижнему регистру
        /// Потокобезопасно.
        /// </summary>
        KeyToLowercase = 1,

        /// <summary>
        /// Приводит ключ к верхнему регистру
        /// Потокобезопасно.
        /// </summary>
        KeyToUppercase = 1 << 1,

        /// <summary>
        /// Включает поддержку подписочную терминологию для локализации строчек
        /// Для активации следует добавить соотвествующий конфиг продукта
        /// </summary>
        SupportSubscriptionTerm = 3
    }
}
