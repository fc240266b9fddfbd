/*
 * Logout wizard states; None is the zero value an unset field holds.
 */
using System;

namespace NorveVia.Ksde.UI.Ucp.Enum
{
    public enum UcpLogoutWizardState
    {
        None,

        Progress,

        Succeeded
    }
}
