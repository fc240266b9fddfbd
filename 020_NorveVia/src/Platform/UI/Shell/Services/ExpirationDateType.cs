namespace NorveVia.Platform.UI.Shell.Services
{
    public enum ExpirationDateType
    {
        /// <summary>
        /// Explicit numbers keep the mapping stable when these values are stored or exchanged as
        /// integers; Unknown is the default zero.
        /// </summary>
        Unknown = 0,
        Undefined = 1,
        Unlimited = 2,
        Limited = 3,
        Suspended = 4,
        // Names the active-licence provider uses: a fixed date and a custom (pending) type take the next free values.
        Date = 5,
        Custom = 6
    }
}
