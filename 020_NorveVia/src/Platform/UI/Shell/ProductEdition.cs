/*
 * Declares the two product editions the shell can distinguish, Business and Home.
 */
namespace NorveVia.Platform.UI.Shell
{
    public enum ProductEdition
    {
        /// <summary>
        /// Business is zero, so an unassigned ProductEdition reads as Business.
        /// </summary>
        Business,
        Home
    }
}
