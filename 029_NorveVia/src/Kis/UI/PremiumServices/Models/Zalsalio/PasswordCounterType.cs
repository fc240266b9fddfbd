/*
 * Selects one password counter: the total, or a count for a check or strength category.
 */
namespace NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;

public enum PasswordCounterType
{
    Total,
    NotChecked,
    Reused,
    Weak,
    Strong,
    Compromised,
    NewCompomised
}
