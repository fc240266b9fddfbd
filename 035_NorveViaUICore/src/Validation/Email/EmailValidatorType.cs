/*
 * Kinds of email validator, numbered 0 to 7 in order; Default is 0.
 */
namespace NorveVia.UI.Core.Validation.Email;

public enum EmailValidatorType
{
    Default,
    KesEmailNotification,
    NotStricted,
    Ucp,
    Internet,
    RfcCompliant,
    Clr,
    ManualCheck,
}
