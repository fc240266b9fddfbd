// The Path of a behaviour-detection folder rule, which its Equals compares and the anti-cryptor scope page
// reads and sets (building new rules with it), written as the other text fields of this folder. The native
// layout is inferred from those callers, not known: the Enabled flag first, then the path.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.BehaviourDetection
{
    public partial class FolderRule
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public FolderRule()
            : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(0xaa9cc2c0U))
        {
        }

        public unsafe string Path
        {
            get
            {
                var native = (global::ksc_settings_compatibility.BehaviourDetection.FolderRule*)GetNativeValue();
                string value = new string(Module1.ReadNativeTextChars(&native->Path));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var native = (global::ksc_settings_compatibility.BehaviourDetection.FolderRule*)GetNativeValue();
                Module1.WriteNativeText(&native->Path, value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

namespace ksc_settings_compatibility.BehaviourDetection
{
    public unsafe partial struct FolderRule
    {
        internal long Enabled;
        internal NativeLayouts.types.NativeTextBuffer Path;
    }
}
