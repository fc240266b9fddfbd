using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.ViewModel;

namespace NorveVia.Kis.UI.Chat.Services;

public interface IConfirmChatInterrupt
{
    bool ShouldConfirmCancel { get; }

    /// <summary>
    /// Cancel and exit are checked separately, so one can show the confirmation popup while the
    /// other skips it.
    /// </summary>
    bool ShouldConfirmExit { get; }

    /// <summary>
    /// Возвращает объект для подтверждения, который содержит текст и кнопки в ConfirmationPopup.
    /// </summary>
    /// <returns>Объект с кнопками и текстом для ConfirmationPopup.</returns>
    ChatConfirmationObject GetConfirmationObject();

    /// <summary>
    /// Вызывается, при подтверждении того, что мы хотим закрыть окно.
    /// </summary>
    ExitBehaviour OnExit(bool isOnWindowClose);

    /// <summary>
    /// Вызывается, при отказе пользователем закрытия окна после появления окна подтверждения.
    /// </summary>
    void OnContinueScenario();

    bool OnWindowClose();
}
