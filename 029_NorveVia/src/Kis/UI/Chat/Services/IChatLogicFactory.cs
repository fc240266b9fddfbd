/*
 * Creates the concrete chat logics. Every method takes the IChatController the new logic is bound
 * to. The activation, Tfu and Ucp connection variants also take an IPopupController, and the Ucp
 * variant also takes its UcpConnectionChatParameters.
 */
using NorveVia.Kis.UI.Agreements.Tfu.Chat.Services;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Logic;
using NorveVia.Kis.UI.Onboarding;
using NorveVia.Kis.UI.Ucp.Chat.Logic;
using NorveVia.Kis.UI.Shell.Ucp.Chat;

namespace NorveVia.Kis.UI.Chat.Services
{
    public interface IChatLogicFactory
    {
        HelloLogic CreateHelloLogic(IChatController chatController);

        LicenseActivationLogic CreateActivationLogic(IChatController chatController, IPopupController popupController);

        TfuMessagesLogic CreateTfuLogic(IChatController chatController, IPopupController popupController);

        OnBoardingLogic CreateOnboardingLogic(IChatController chatController);

        UcpConnectionChatLogic CreateUcpConnectionChatLogic(IChatController chatController, UcpConnectionChatParameters context, IPopupController popupController);
    }
}
