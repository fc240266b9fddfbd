namespace NorveVia.Kes.UI.Services.Encryption
{
    /// <summary>
    /// Encryption kind that a challenge request applies to.
    /// </summary>
    public enum ChallengeEncryptionType
    { 
        FileLevelEncryption,
        FullDiskEncryption,
        // The challenge list names it (its rows list the encrypted files); the code gives no native
        // value, so it takes the next free one.
        Volume
    }
}
