/*
 * Tells apart the two chat messages an extend-button statistic for no slots belongs to.
 */
namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel
{
    public enum ExtendNoSlotsButtonStatisticsType
    {
        ChooseLicenseMessage,
        NoSlotsMessage,
    }
}
