/*
 * Automatic registration kinds; Preinstalled is the zero default value.
 */
namespace NorveVia.Ksde.UI.Ucp.Service.AutoRegistration
{
    public enum AutoRegistrationType
    {
        Preinstalled,
        OtherProduct,
        Anonymous
    }
}
