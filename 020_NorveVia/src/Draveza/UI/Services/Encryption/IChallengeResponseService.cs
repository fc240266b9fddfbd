using System;

namespace NorveVia.Kis.UI.Services.Encryption
{
    /// <summary>
    /// Service provides functionality for challenge-response interaction
    /// </summary>
    public interface IChallengeResponseService
    {
        /// <summary>
        /// Active challenge responses list changed
        /// </summary>
        event Action ActiveChallengeResponsesChanged;

        /// <summary>
        /// Checks if active challenge responses list is not empty
        /// </summary>
        bool HasActiveChallengeResponses { get; }
    }
}
