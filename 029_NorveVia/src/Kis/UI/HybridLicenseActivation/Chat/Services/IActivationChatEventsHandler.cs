/*
 * Receives the end of an activation chat scenario, completed or canceled.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Services;

public interface IActivationChatEventsHandler
{
    void OnCompleteScenario(bool navigateFromChat, bool isSuccesfully);
    void OnCanceledScenario(bool canNavigateBack);
}
