using System.Security.Principal;

namespace NorveVia.Kis.UI.PasswordProtection
{
    /// <summary>
    /// Custom is a principal defined by the product; System is an operating system account.
    /// </summary>
    public enum UIPrincipalType
    {
        Custom,
        System,
        // The principal settings name an operating system account (one given by its SID) Default;
        // the administrator's own principal has no value given, so it takes the next one.
        Default = System,
        Admin = 2
    }
}
