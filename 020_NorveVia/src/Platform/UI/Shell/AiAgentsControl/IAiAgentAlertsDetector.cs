/*
 * Checks whether a HIPS ask-object action is an AI agent alert, and gets the agent group info from
 * such an action.
 */
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Platform.UI.Shell.AiAgentsControl
{
    public interface IAiAgentAlertsDetector
    {
        bool IsAiAgentAlert(HipsAskObjectAction action);
        AiAgentGroupInfo GetAiAgentInfo(HipsAskObjectAction action);
    }
}
