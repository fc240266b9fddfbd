using System.Text.RegularExpressions;

namespace NorveVia.UI.Core.Validation.Email;

/// <summary>
/// Format checks of an e-mail address, from the strictest (an Internet address with a top-level
/// domain) to the loosest (something, "@", something).
/// </summary>
internal sealed class EmailCheckerFactory
{
    private const string LocalPart = @"[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*";
    private const string DomainLabel = @"[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?";

    private static readonly Regex InternetEmail = new Regex($@"^{LocalPart}@({DomainLabel}\.)+[A-Za-z]{{2,63}}$", RegexOptions.CultureInvariant);

    /// <summary>
    /// Notification mail of a corporate product may go to an intranet domain without a top-level
    /// domain ("admin@mailserver").
    /// </summary>
    private static readonly Regex IntranetEmail = new Regex($@"^{LocalPart}@{DomainLabel}(\.{DomainLabel})*$", RegexOptions.CultureInvariant);

    private static readonly Regex AnyEmail = new Regex(@"^[^@\s]+@[^@\s]+$", RegexOptions.CultureInvariant);

    public Func<string, EmailValidationError> EmailChecker = email => Check(email, InternetEmail);

    public Func<string, EmailValidationError> KesEmailNotificationChecker = email => Check(email, IntranetEmail);

    public Func<string, EmailValidationError> NotStrictedEmailChecker = email => Check(email, AnyEmail);

    /// <summary>
    /// The address as the framework's mail classes read it: the whole text must be one bare address.
    /// </summary>
    public Func<string, EmailValidationError> ClrEmailChecker = email =>
        string.IsNullOrWhiteSpace(email) ? EmailValidationError.Empty
        : System.Net.Mail.MailAddress.TryCreate(email, out var address) && address.Address == email ? EmailValidationError.Ok
        : EmailValidationError.InvalidFormat;

    private static EmailValidationError Check(string email, Regex format)
    {
        if (string.IsNullOrWhiteSpace(email))
            return EmailValidationError.Empty;

        return format.IsMatch(email) ? EmailValidationError.Ok : EmailValidationError.InvalidFormat;
    }
}
