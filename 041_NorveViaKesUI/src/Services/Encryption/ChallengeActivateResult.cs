/*
 * Result of activating a challenge: success, or a not-found or corrupted error.
 */
namespace NorveVia.Kes.UI.Services.Encryption
{
    public enum ChallengeActivateResult 
    { 
        Successful, 
        NotFoundError,
        CorruptedError
    }
}
