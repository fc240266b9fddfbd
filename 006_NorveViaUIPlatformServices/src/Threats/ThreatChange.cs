/*
 * Plain mutable record describing one threat change raised by ActiveThreatsProvider.
 */
namespace NorveVia.UI.Platform.Services.Threats
{
    public class ThreatChange
    {
        public ulong ThreatId { get; set; }

        public bool IsProcessing { get; set; }

        public ThreatChangeOperation Operation { get; set; }
    }
}
