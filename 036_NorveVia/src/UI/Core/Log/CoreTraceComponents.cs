namespace NorveVia.UI.Core.Log
{
    /// <summary>
    /// Имена компонентов, испольуемых при трейсинге ui
    /// </summary>
    public static class CoreTraceComponents
    {
        /// <summary>
        /// Компонент локализации
        /// </summary>
        public static readonly string LocalizationEngine = "LocalizationEngine";

        /// <summary>
        /// Компонент контролов
        /// </summary>
        public static readonly string Controls = "Controls";

        /// <summary>
        /// Корневой компонент контролов
        /// </summary>
        public static readonly string Core = "Core";

        /// <summary>
        /// Корневой компонент контролов
        /// </summary>
        public static readonly string UI = "UI";

        /// <summary>
        /// Корневой компонент автотестов
        /// </summary>
        public static readonly string Autotests = "Autotests";

        /// <summary>
        /// Корневой компонент сервисов
        /// </summary>
        public static readonly string Services = "Services";

        /// <summary>
        /// Корневой компонент конвертеров
        /// </summary>
        public static readonly string Converters = "Converters";

        /// <summary>
        /// Корневой компонент для трассировки управляемых исключений
        /// </summary>
        public static readonly string Exception = "Exception";

        /// <summary>
        /// Корневой компонент для навигации (наблюдения за переходом в другие разделы)
        /// </summary>
        public static readonly string Navigation = "Navigation";
    }
}
