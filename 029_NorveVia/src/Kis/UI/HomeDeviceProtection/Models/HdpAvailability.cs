/*
 * Record holding an optional HDP blocking state, from which it derives whether HDP is enabled.
 */
using NorveVia.Kis.UI.Services.Hdp;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Models
{
    public sealed record HdpAvailability(HdpBlockingState? HdpBlockingState)
    {
        public HdpBlockingState? HdpBlockingState { get; init; } = HdpBlockingState;

        /// <summary>
        /// True only when no blocking state is set; any value, whichever it is, means disabled.
        /// </summary>
        public bool IsHdpEnabled => !HdpBlockingState.HasValue;
    }
}
