/*
 * Registration wizard states; RegistrationForm is the zero default value.
 */
namespace NorveVia.Ksde.UI.Ucp.Enum
{
    public enum UcpRegistrationWizardState
    {
        RegistrationForm,

        Progress,

        Captcha
    }
}
