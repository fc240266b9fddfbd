using System;

using NorveVia.Kis.UI.Services.Hdp;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Events
{
    /// <summary>
    /// HDP availability event args.
    /// </summary>
    public sealed class HdpAvailabilityEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HdpAvailabilityEventArgs"/> class.
        /// </summary>
        /// <param name="hdpBlockingState">Hdp blocking state.</param>
        /// <param name="isHdpEnabled">Flag indicates that HDP is enabled.</param>
        public HdpAvailabilityEventArgs(HdpBlockingState? hdpBlockingState, bool isHdpEnabled)
        {
            HdpBlockingState = hdpBlockingState;
            // The flag is stored as passed, not derived from the blocking state as in
            // HdpAvailability, so the caller decides whether both values agree.
            IsHdpEnabled = isHdpEnabled;
        }

        /// <summary>
        ///  Hdp blocking state.
        /// </summary>
        public HdpBlockingState? HdpBlockingState { get; }

        /// <summary>
        /// Flag indicates that HDP is enabled.
        /// </summary>
        public bool IsHdpEnabled { get; }
    }
}
