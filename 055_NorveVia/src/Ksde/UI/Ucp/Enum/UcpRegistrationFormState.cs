/*
 * Registration form pages; Credentials holds the zero default value.
 */
namespace NorveVia.Ksde.UI.Ucp.Enum
{
    public enum UcpRegistrationFormState
    {
        Credentials,

        AcceptAgreements,

        UserRegion,

        RegionList
    }
}
