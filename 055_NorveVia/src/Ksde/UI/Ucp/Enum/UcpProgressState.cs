/*
 * Progress stages; Unknown is the zero default, so an unset state reads as Unknown.
 */
using System;

namespace NorveVia.Ksde.UI.Ucp.Enum
{
    public enum UcpProgressState
    {
        Unknown,
        SingleSignOnPerforming,
        Connecting,
        CreatingAccount,
        Registering,
        RegistrationCompleted
    }
}
