// The web anti-virus settings record that its callers take through the settings manager
// (ICompatibilityLayerSettings<Settings>) and read: the switch, the scan action, the two heuristic levels,
// the link checks and the anti-phishing record, each a policy view over its field as the mail and file
// anti-virus settings give theirs. The code gives no native struct id for this record, so it carries no
// NativeStructInfo and only the constructors that take the id from a caller; the trusted-address and
// link-advisor records, whose wrappers need an id of their own, are not written. The native layout is
// inferred, not known: the switch at offset 0, then the fields in the order above, one 8-byte slot each
// and a 16-byte block for the anti-phishing record.
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv
{
    public partial class Settings : EkaStruct, IUnknownStruct
    {
        protected unsafe Settings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        public unsafe PolicyValuea0fc73cf Enabled
        {
            get
            {
                var value = new PolicyValuea0fc73cf(m_holder, GetNativeValue());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe PolicyValue420d510b ScanAction
        {
            get
            {
                var native = (global::ksc_settings_compatibility.WebAv.Settings*)GetNativeValue();
                var value = new PolicyValue420d510b(m_holder, (void*)(&native->ScanAction));
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe PolicyValue78284c3f HeuristicLevel
        {
            get
            {
                var native = (global::ksc_settings_compatibility.WebAv.Settings*)GetNativeValue();
                var value = new PolicyValue78284c3f(m_holder, (void*)(&native->HeuristicLevel));
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe PolicyValue78284c3f HeuristicOnlyLevel
        {
            get
            {
                var native = (global::ksc_settings_compatibility.WebAv.Settings*)GetNativeValue();
                var value = new PolicyValue78284c3f(m_holder, (void*)(&native->HeuristicOnlyLevel));
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe PolicyValuea0fc73cf CheckLinksWithSuspiciousUrlDatabase
        {
            get
            {
                var native = (global::ksc_settings_compatibility.WebAv.Settings*)GetNativeValue();
                var value = new PolicyValuea0fc73cf(m_holder, (void*)(&native->CheckLinksWithSuspiciousUrlDatabase));
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe PolicyValuea0fc73cf CheckLinksWithAdwareDatabase
        {
            get
            {
                var native = (global::ksc_settings_compatibility.WebAv.Settings*)GetNativeValue();
                var value = new PolicyValuea0fc73cf(m_holder, (void*)(&native->CheckLinksWithAdwareDatabase));
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe PolicyValuea0fc73cf CheckLinksWithRiskwareDatabase
        {
            get
            {
                var native = (global::ksc_settings_compatibility.WebAv.Settings*)GetNativeValue();
                var value = new PolicyValuea0fc73cf(m_holder, (void*)(&native->CheckLinksWithRiskwareDatabase));
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe WebAv.AntiphishingSettings AntiphishingSettings
        {
            get
            {
                var native = (global::ksc_settings_compatibility.WebAv.Settings*)GetNativeValue();
                var value = new WebAv.AntiphishingSettings(m_holder, (void*)(&native->AntiphishingSettings));
                GC.KeepAlive(this);
                return value;
            }
        }
    }
}

namespace ksc_settings_compatibility.WebAv
{
    public unsafe partial struct Settings
    {
        internal long Enabled;
        internal long ScanAction;
        internal long HeuristicLevel;
        internal long HeuristicOnlyLevel;
        internal long CheckLinksWithSuspiciousUrlDatabase;
        internal long CheckLinksWithAdwareDatabase;
        internal long CheckLinksWithRiskwareDatabase;
        internal fixed byte AntiphishingSettings[16];
    }
}
