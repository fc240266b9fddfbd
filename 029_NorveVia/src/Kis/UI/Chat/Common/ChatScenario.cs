/*
 * Names the flows a chat can run: Activation, Tfu, Onboarding and UcpConnection.
 */
namespace NorveVia.Kis.UI.Chat.Common;

public enum ChatScenario { Activation, Tfu, Onboarding, UcpConnection }
