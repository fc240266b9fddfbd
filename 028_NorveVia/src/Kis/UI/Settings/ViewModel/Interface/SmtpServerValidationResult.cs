/*
 * Three outcomes for an SMTP server check: empty, invalid or valid.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Interface;

public enum SmtpServerValidationResult
{
    Empty,
    Invalid,
    Valid
}
