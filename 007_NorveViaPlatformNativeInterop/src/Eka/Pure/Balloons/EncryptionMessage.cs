/*
 * Lists two balloon messages: vault created (0) and shortcut created (1).
 */
namespace NorveVia.Platform.NativeInterop.Eka.Pure.Balloons
{
    public enum EncryptionMessage : uint
    {
        VaultCreated,
        ShortcutCreated,
    }
}
