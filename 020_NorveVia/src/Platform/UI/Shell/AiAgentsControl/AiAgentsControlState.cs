/*
 * States of AI agents control: running, blocked, or disabled in one of two named ways.
 */
namespace NorveVia.Platform.UI.Shell.AiAgentsControl
{
    public enum AiAgentsControlState
    {
        Running,
        DisabledAppControlForAiAgents,
        DisabledIntrusionPrevention,
        Blocked
    }

}
