using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    public partial class IpmMultiUserPersistentSettings
    {
        /// <summary>
        /// A new native record, as the IPM multi-user settings controller (EkaServiceManagerSettingsBase,
        /// which makes its records with new()) starts from.
        /// </summary>
        public IpmMultiUserPersistentSettings()
            : this(NativePragueStruct.Create(0xD6EA9B48))
        {
        }
    }
}
