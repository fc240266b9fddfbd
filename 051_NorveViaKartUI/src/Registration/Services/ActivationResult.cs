/*
 * Outcomes of applying an activation code. Success is 0, and the error values follow as 1 to 3.
 */
namespace NorveVia.Kart.UI.Registration.Services
{
    public enum ActivationResult
    {
        Success = 0,
        WrongActivationCode,
        IncorrectEdition,
        GeneralError,
    }
}
