/*
 * Exposes the AI agents control state and its change event, and a call to switch AI categorization
 * on or off.
 */
using System;

namespace NorveVia.Platform.UI.Shell.AiAgentsControl
{
    public interface IAiAgentsControlService
    {
        event EventHandler StateChanged;

        AiAgentsControlState State { get;  }

        void EnableAiCategorization(bool enable);
    }
}
