/*
 * Access level in portable mode: read-only or read-write.
 */
namespace NorveVia.Kes.UI.Services.Encryption
{
    public enum PortableModeAccess 
    { 
        ReadOnly, 
        ReadWrite
    }
}
