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
        // The administrator's own principal has no value given, so it takes the next one.
        Admin = 2
    }
}
