/*
 * A separate company site "Home" page
 */

namespace NorveVia.UI.Common.Processes
{
    /// <summary>
    /// Перечисление аргументов для вызова команды <see cref="ProcessCommandType.RunZalsalioStandardNavigation"/>
    /// Используется для внутреннего открытия разделов из других процессов
    /// </summary>
    public enum ZalsalioNavigationArgument
    {
        /// <summary>
        /// [Default argument]. Открытие стартового раздела ZALSALIO. Логика работы не меняется.
        /// </summary>
        Run,

        /// <summary>
        /// Открытие платной версии ZALSALIO. Если компонент Free, количество точек входа в платный релиз не изменяется.
        /// </summary>
        RunPromoPremium,

        /// <summary>
        /// Открытие окна со списком документов
        /// </summary>
        OpenDocuments,

        /// <summary>
        /// Открытие защищаемого пространства для конфигурации
        /// </summary>
        OpenPasswordCheck
    }
}
