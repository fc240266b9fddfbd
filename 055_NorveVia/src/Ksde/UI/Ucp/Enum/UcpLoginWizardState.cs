/*
 * Login wizard steps; EnterCredentials is the zero value an unset field holds.
 */
using System;

namespace NorveVia.Ksde.UI.Ucp.Enum
{
    public enum UcpLoginWizardState
    {
        EnterCredentials,

        AcceptAgreements,

        Progress,

        Captcha,

        SecretCode,

        UserRegion,

        RegionList
    }
}
