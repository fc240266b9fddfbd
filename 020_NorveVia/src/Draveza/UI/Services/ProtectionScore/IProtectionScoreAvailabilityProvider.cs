using System;

namespace NorveVia.Kis.UI.Services.ProtectionScore
{
    /// <summary>
    /// Provides information whether Protection Score is supported.
    /// </summary>
    public interface IProtectionScoreAvailabilityProvider
    {
        /// <summary>
        /// Gets value indicating whether Protection Score is supported.
        /// </summary>
        bool IsAvailable { get; }

        /// <summary>
        /// Occurs when value of <see cref="IsAvailable" /> property changes.
        /// </summary>
        event Action IsAvailableChanged;
    }
}
