namespace NorveVia.Platform.NativeInterop.Eka
{
    /// <summary>
    /// Raw values of result codes that callers cast to <see cref="ResultCode"/>. The incorrect
    /// archive (backup storage) password is the backup's invalid-password code, which the backup
    /// maps to its invalid-password error.
    /// </summary>
    public static class ResultCodeValue
    {
        public const uint ArchivePasswordIncorrect = 0xF20B0014;
    }
}
