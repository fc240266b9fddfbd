namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    /// <summary>
    /// The kind of hash a scan exclusion holds (ScanExclusionSettings.FileHashType). The native values are not
    /// given here: none is 0, then the members in the order the exclusion dialog names them.
    /// </summary>
    public enum FileHashType : uint
    {
        FileHashNone = 0,
        FileHashSHA256 = 1
    }
}
