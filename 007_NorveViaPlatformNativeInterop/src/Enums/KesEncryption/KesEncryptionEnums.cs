namespace NorveVia.Platform.NativeInterop.Enums.KesEncryption
{
    /// <summary>
    /// Why disk encryption asks for a reboot (AskRebootConfirm.Reason). The alert casts the raw native
    /// value and only shows and traces it, so no member is named here.
    /// </summary>
    public enum RebootConfirmReason : uint
    {
    }

    /// <summary>
    /// The user's answer written back to an encryption confirmation request (ResultAction). The code
    /// gives no native value: Reboot takes the first free one.
    /// </summary>
    public enum PasswordConfirmationEnums : uint
    {
        Reboot
    }
}
