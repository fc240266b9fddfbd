/*
 * Contract for showing chat popups, where the caller learns the outcome only through the callbacks
 * it passes in.
 */
using System;
using NorveVia.Kis.UI.Chat.ViewModel;

namespace NorveVia.Kis.UI.Chat.Services;

public interface IPopupController
{
    void ShowAgreementForRead(AgreementInteractionObject agreementInteractionObject, Action onClosed);
    void ConfirmContinueScenario(ChatConfirmationObject confirmationObject, Action onConfirm, Action onDiscard);
    void ShowBrowser(BrowserInteractionObject browserPopupViewModel);
}
