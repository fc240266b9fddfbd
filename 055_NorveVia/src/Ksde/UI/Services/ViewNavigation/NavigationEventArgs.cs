using System.ComponentModel;

namespace NorveVia.Ksde.UI.Services.ViewNavigation
{
    /// <summary>
    ///  Аргументы события
    /// </summary>
    public sealed class NavigationEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="activeViewName">Текущий блокирующий экран</param>
        public NavigationEventArgs(string activeViewName)
        {
            // Null is replaced with an empty string, so handlers can compare names without null
            // checks.
            ActiveViewName = activeViewName ?? string.Empty;
        }

        /// <summary>
        /// Имя представления, которое блокирует навигацию.
        /// Если текущий блокирующий экран не определен, то успользуется пустая строка.
        /// </summary>
        public string ActiveViewName { get; set; }
    }
}
