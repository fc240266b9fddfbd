/*
 * Lists email check outcomes: no error, empty, bad format, or already taken.
 */
namespace NorveVia.UI.Core.Validation
{
    public enum EmailValidationError
    {
        None,
        Empty,
        IncorrectFormat,
        NotUnique
    }
}
