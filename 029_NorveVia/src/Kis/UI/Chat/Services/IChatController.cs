using NorveVia.Kis.Os.Chat.Parameters;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.UI.Framework.Presentation;

namespace NorveVia.Kis.UI.Chat.Services
{
    /// <summary>
    /// Контроллер чат-логики, который переключает чат-логики
    /// </summary>
    [Reuse(ReuseScope.None), Aspect(Scope.Global)]
    public interface IChatController
    {
        /// <summary>
        /// Проверить возможность переключения чат-логики
        /// </summary>
        /// <returns>Возможно ли переключение</returns>
        bool CanSwitchChatLogic();

        /// <summary>
        /// Попытаться переключить чат-логику, если это возможно
        /// </summary>
        /// <returns>Было ли выполнено переключение</returns>
        bool TrySwitchChatLogic();

        /// <summary>
        /// Завершить текущую логику
        /// </summary>
        void FinishCurrentLogic();

        /// <summary>
        /// Closes the chat.
        /// </summary>
        void Close();

        /// <summary>
        /// Reports whether the chat was started after the Tfu step.
        /// </summary>
        bool IsStartAfterTfu { get; }

        /// <summary>
        /// Clears the remembered checked state of the startup action, so the check runs again.
        /// </summary>
        void ResetStartupActionCheckedState();

        /// <summary>
        /// Switches the main window to the given visual state.
        /// </summary>
        void SwitchToVisualState(MainWindowVisualState visualState);
    }
}
