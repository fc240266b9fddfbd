// Constructors (kes): the BitLocker password and recovery-key-path responses, which the Kes full-disk-encryption requests
// create and fill before sending them back to the native request.
namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    public partial class PasswordInfo
    {
        public PasswordInfo() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3452332935u))
        {
        }
    }

    public partial class RemovableDrivePath
    {
        public RemovableDrivePath() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(688662719u))
        {
        }
    }
}
