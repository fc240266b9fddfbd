namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    // The install status that PortableModeStatus's Equals reads, right after its 32-byte device id
    // (layout inferred from the callers, as in FileEncryption.Fields.cs).
    public partial class PortableModeStatus
    {
        public PortableModeInstallStatus Status => (PortableModeInstallStatus)FileEncryptionFields.U32(this, 32);
    }
}
