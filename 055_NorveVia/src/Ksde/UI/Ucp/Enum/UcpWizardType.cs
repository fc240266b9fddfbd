/*
 * Which wizard runs, login or registration; Login is the zero default.
 */
using System;

namespace NorveVia.Ksde.UI.Ucp.Enum
{
    public enum UcpWizardType
    {
        Login,

        Registration
    }
}
