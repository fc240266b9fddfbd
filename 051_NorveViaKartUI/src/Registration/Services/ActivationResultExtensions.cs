/*
 * Maps a nullable ActivationResult to the string key reported for registration. Each of the four
 * known results gets its own key, and null maps to "ClosedManually". Any other value throws
 * UnexpectedValueException.
 */
using NorveVia.UI.Framework.Exceptions;

namespace NorveVia.Kart.UI.Registration.Services
{
    public static class ActivationResultExtensions
    {
        public static string AsRegistrationMessage(this ActivationResult? activationResult) =>
            activationResult switch
            {
                ActivationResult.WrongActivationCode => "WrongActivationCode",
                ActivationResult.IncorrectEdition => "ActivationCodeIncorrectEdition",
                ActivationResult.GeneralError => "ActivationCodeGeneralError",
                ActivationResult.Success => "CorrectActivationCode",
                null => "ClosedManually",
                _ => throw new UnexpectedValueException(activationResult)
            };
    }
}
