// The policy fields of the mail and web anti-virus settings that their Equals compare and that their
// files do not declare, each a policy view over its field as the generated wrappers make them (the types
// from the policy values that hold each enum, and from the callers' use of .Value). The native layout is
// inferred from those callers, not known: after the field each file reads at offset 0, the fields follow
// in the order Equals names them, one 8-byte slot each as the other layout structs of this folder give
// them; FilterWildcard's text follows its flag.

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    public partial class OutlookPluginSettings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ScanOnReceive
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.OutlookPluginSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->ScanOnReceive));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ScanOnRead
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.OutlookPluginSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->ScanOnRead));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ScanOnSend
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.OutlookPluginSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->ScanOnSend));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv
{
    public partial class AntiphishingSettings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf HeuristicEnabled
        {
            get
            {
                var native = (global::ksc_settings_compatibility.WebAv.AntiphishingSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->HeuristicEnabled));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    public partial class FilterWildcard
    {
        /// <summary>
        /// A new native record of this struct, as the attachment filter page builds the masks it adds.
        /// </summary>
        public FilterWildcard()
            : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3855990728U))
        {
        }

        public unsafe string Wildcard
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.FilterWildcard*)GetNativeValue();
                string value = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)(&native->Wildcard)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                var native = (global::ksc_settings_compatibility.MailAv.FilterWildcard*)GetNativeValue();
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)(&native->Wildcard), value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

namespace ksc_settings_compatibility.MailAv
{
    public unsafe partial struct Settings
    {
        internal long Enabled;
        internal long ScanAction;
        internal long ScanDirection;
        internal long ScanMailTraffic;
        internal long OutlookPluginSettings;
        internal long CompoundFilesSettings;
        internal long AttachmentsFilterSettings;
        internal long HeuristicLevel;
        internal long HeuristicOnlyLevel;
        internal long DetectBehavior;
    }
    public unsafe partial struct OutlookPluginSettings
    {
        internal long ScanOnReceive;
        internal long ScanOnRead;
        internal long ScanOnSend;
    }
    public unsafe partial struct AttachmentsFilterSettings
    {
        internal long AttachmentsFilterAction;
        internal long FilterWildcards;
    }
    public unsafe partial struct FilterWildcard
    {
        internal long Enabled;
        internal long Wildcard;
    }
}

namespace ksc_settings_compatibility.WebAv
{
    public unsafe partial struct AntiphishingSettings
    {
        internal long CheckLinksWithPhishingUrlDatabase;
        internal long HeuristicEnabled;
    }
}
