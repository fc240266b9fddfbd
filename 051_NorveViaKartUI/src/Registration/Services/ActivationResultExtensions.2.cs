/*
 * Maps a nullable activation result to a fixed registration message key. A null result means the
 * dialog was closed manually, and any enum value without a mapping throws
 * UnexpectedValueException.
 */
using NorveVia.UI.Framework.Exceptions;


namespace NorveVia.Kart.UI.Registration.Services;

public static class ActivationResultExtensions
{
    public static string AsRegistrationMessage(this ActivationResult? activationResult)
    {
        return activationResult switch
        {
            ActivationResult.WrongActivationCode => "WrongActivationCode",
            ActivationResult.IncorrectEdition => "ActivationCodeIncorrectEdition",
            ActivationResult.GeneralError => "ActivationCodeGeneralError",
            ActivationResult.Success => "CorrectActivationCode",
            null => "ClosedManually",
            _ => throw new UnexpectedValueException(activationResult),
        };
    }
}
