// The policy fields of the mail anti-virus settings record and of its attachment filter, written as in
// MailAv.Fields.ka.cs (which also holds their native layout). Apart from the other fields because the
// attachment filter's wildcard list (FilterWildcardListPolicy) waits on a left-out vector file.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue515970ea ScanAction
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue515970ea(m_holder, (void*)(&native->ScanAction));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue66a89166 ScanDirection
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue66a89166(m_holder, (void*)(&native->ScanDirection));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf ScanMailTraffic
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&native->ScanMailTraffic));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.OutlookPluginSettings OutlookPluginSettings
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.OutlookPluginSettings(m_holder, (void*)(&native->OutlookPluginSettings));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.CompoundFilesSettings CompoundFilesSettings
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.CompoundFilesSettings(m_holder, (void*)(&native->CompoundFilesSettings));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.AttachmentsFilterSettings AttachmentsFilterSettings
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.AttachmentsFilterSettings(m_holder, (void*)(&native->AttachmentsFilterSettings));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailHeuristicLevelPolicy HeuristicLevel
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailHeuristicLevelPolicy(m_holder, (void*)(&native->HeuristicLevel));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailHeuristicLevelPolicy HeuristicOnlyLevel
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailHeuristicLevelPolicy(m_holder, (void*)(&native->HeuristicOnlyLevel));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValued0c05643 DetectBehavior
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.Settings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValued0c05643(m_holder, (void*)(&native->DetectBehavior));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    public partial class AttachmentsFilterSettings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FilterWildcardListPolicy FilterWildcards
        {
            get
            {
                var native = (global::ksc_settings_compatibility.MailAv.AttachmentsFilterSettings*)GetNativeValue();
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FilterWildcardListPolicy(m_holder, (void*)(&native->FilterWildcards));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
