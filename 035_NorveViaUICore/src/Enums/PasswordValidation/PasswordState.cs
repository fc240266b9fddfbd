/*
 * Four password states; Empty is the default value 0, then Valid, DoNotCoincide, NotMatchRules.
 */
namespace NorveVia.UI.Core.Enums.PasswordValidation;

public enum PasswordState
{
    Empty,
    Valid,
    DoNotCoincide,
    NotMatchRules,
}
