namespace NorveVia.Kart.UI.Registration.Services.Statistic
{
    public enum RegistrationFormTrigger
    {
        /// <summary>
        /// Tells whether the user opened the form or it was shown automatically.
        /// </summary>
        Manually,
        Auto
    }
}
