/*
 * Maps registration message names, kept as string constants, to the integer result codes sent with
 * registration statistics. Navigation, closing and success messages map to no error. Form failures
 * and the general activation error share the registration-failed code.
 */
using NorveVia.Kart.UI.Common.Enums;

namespace NorveVia.Kart.UI.Registration.Services.Statistic
{
    public  static class RegistrationMessages
    {
        public const string Navigation = "Navigation";
        public const string ClosedManually = "ClosedManually";
        public const string RegisterApplied = "RegisterApplied";
        public const string SuccessRegistration = "SuccessRegistration";
        public const string ErrorRegistration = "ErrorRegistration";
        public const string FormNotFound = "FormNotFound";
        public const string FormSubmitFailed = "FormSubmitFailed";
        public const string CorrectActivationCode = "CorrectActivationCode";
        public const string ActivationCodeIncorrectEdition = "ActivationCodeIncorrectEdition";
        public const string WrongActivationCode = "WrongActivationCode";
        public const string ActivationCodeGeneralError = "ActivationCodeGeneralError";

        /// <summary>
        /// Matching is exact and case-sensitive, so "formNotFound" misses FormNotFound. Any
        /// unlisted string, and also null because constant patterns never match null, falls to
        /// EkaFailure.
        /// </summary>
        public static int GetRegistrationStatisticsErrorCode(string registrationMessage)
        {
            return registrationMessage switch
            {
                RegistrationMessages.Navigation => (int)EkaResultCode.EkaNoError,
                RegistrationMessages.ClosedManually => (int)EkaResultCode.EkaNoError,
                RegistrationMessages.RegisterApplied => (int)EkaResultCode.EkaNoError,
                RegistrationMessages.SuccessRegistration => (int)EkaResultCode.EkaNoError,
                RegistrationMessages.ErrorRegistration => (int)EkaResultCode.EkaDaldarioId_RegistrationFailed,
                RegistrationMessages.FormNotFound => (int)EkaResultCode.EkaDaldarioId_RegistrationFailed,
                RegistrationMessages.FormSubmitFailed => (int)EkaResultCode.EkaDaldarioId_RegistrationFailed,
                RegistrationMessages.CorrectActivationCode => (int)EkaResultCode.EkaNoError,
                RegistrationMessages.ActivationCodeIncorrectEdition => (int)EkaResultCode.EkaAk20ApplyActivationCodeIncorrectEdition,
                RegistrationMessages.WrongActivationCode => (int)EkaResultCode.EkaAk20ApplyActivationCodeWrongSignature,
                RegistrationMessages.ActivationCodeGeneralError => (int)EkaResultCode.EkaDaldarioId_RegistrationFailed,
                _ => (int)EkaResultCode.EkaFailure
            };
        }
    }
}
