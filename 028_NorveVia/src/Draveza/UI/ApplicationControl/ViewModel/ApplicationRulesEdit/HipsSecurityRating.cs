namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    /// <summary>
    /// Содержит перечень уровней риска
    /// </summary>
    public enum HipsSecurityRating
    {
        /// <summary>
        /// Безопасно
        /// </summary>
        Safe = 0,

        /// <summary>
        /// Низкий риск для доверенных пользователей системы
        /// </summary>
        Low,

        /// <summary>
        /// Средний риск для доверенных пользователей системы
        /// </summary>
        Medium,

        /// <summary>
        /// Высокий риск для доверенных пользователей системы
        /// </summary>
        High
    }
}
