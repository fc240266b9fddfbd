namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics
{
    /// <summary>
    /// Whether a drive is being encrypted or decrypted: the removable drive service tells the progress
    /// window which of the two it reports.
    /// </summary>
    public enum DriveConversionOperation
    {
        Encrypt = 0,
        Decrypt = 1
    }
}
