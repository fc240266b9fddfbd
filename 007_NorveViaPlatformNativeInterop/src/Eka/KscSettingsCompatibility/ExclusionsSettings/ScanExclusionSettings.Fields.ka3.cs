// The fields that ScanExclusionSettings' Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class ScanExclusionSettings
    {
        /// <summary>A new exclusion, filled through the setters (the exclusion dialog makes one so).</summary>
        public ScanExclusionSettings()
        {
        }

        public unsafe string ObjectName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ObjectMaskSettings ObjectMask
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ObjectMaskSettings(m_holder, (byte*)GetNativeValue() + 64);
                global::System.GC.KeepAlive(this);
                return value;
            }
            // The mask is copied into the record's own field.
            set
            {
                var target = ObjectMask;
                target.ObjectPath = value.ObjectPath;
                target.Recursive = value.Recursive;
            }
        }
        public unsafe string Comment
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string UserTag
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string FileHash
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 192)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 192), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileHashType FileHashType
        {
            get
            {
                var value = *(global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileHashType*)((byte*)GetNativeValue() + 224);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.FileHashType*)((byte*)GetNativeValue() + 224) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        // The native task names of the components the exclusion applies to (the exclusion dialog writes them).
        public unsafe global::System.Collections.Generic.IList<string> Components
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 228);
                var value = new global::NorveVia.Platform.NativeInterop.Details.StringVectorWrapper(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
