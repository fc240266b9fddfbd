namespace NorveVia.Kes.UI.Services.Encryption
{
    /// <summary>
    /// Encryption kind that a challenge request applies to.
    /// </summary>
    public enum ChallengeEncryptionType
    { 
        FileLevelEncryption,
        FullDiskEncryption
    }
}
