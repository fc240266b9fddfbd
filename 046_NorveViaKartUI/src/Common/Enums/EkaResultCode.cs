namespace NorveVia.Kart.UI.Common.Enums
{
    /// <summary>
    /// Eka result codes that the registration statistics send as their error code.
    /// </summary>
    public enum EkaResultCode
    {
        EkaNoError = 0,

        /// <summary>The generic failure code (the interop's ResultCode.eFail).</summary>
        EkaFailure = unchecked((int)0x8000004B),

        /// <summary>The activation code does not match the product package (as RegistrationService reads it).</summary>
        EkaAk20ApplyActivationCodeIncorrectEdition = unchecked((int)0x80000046),

        /// <summary>The activation code data is corrupted (as RegistrationService reads it).</summary>
        EkaAk20ApplyActivationCodeWrongSignature = unchecked((int)0x8000004A),

        /// <summary>No file gives its value: the next free one after EkaFailure.</summary>
        EkaDaldarioId_RegistrationFailed = unchecked((int)0x8000004C),
    }
}
