using System;

namespace NorveVia.UI.Platform.Services.Alerts.Services
{
    /// <summary>
    /// Names for the values that HIPS alert requests carry; the HIPS alert view models import it
    /// statically.
    /// </summary>
    public static class EventTypeMapping
    {
        /// <summary>
        /// Bits of HipsAskObjectAction.nFlags.
        /// </summary>
        [Flags]
        public enum HipsAlertFlags : uint
        {
            /// <summary>
            /// The alert carries the process launch chain (the bit the AI-agent detector reads).
            /// </summary>
            Autorun = 2,
        }
    }
}
