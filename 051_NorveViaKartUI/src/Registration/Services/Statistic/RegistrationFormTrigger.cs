namespace NorveVia.Kart.UI.Registration.Services.Statistic
{
    public enum RegistrationFormTrigger
    {
        /// <summary>
        /// Tells whether the user opened the form or it was shown automatically.
        /// </summary>
        Manually,
        Auto,
        // The scan page's registration request names it; no value is given: the next free one.
        Unknown
    }
}
