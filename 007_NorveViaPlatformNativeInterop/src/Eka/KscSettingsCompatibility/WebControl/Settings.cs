// The web control settings record that its callers take through the settings manager
// (ICompatibilityLayerSettings<Settings>) and read: the switch, the access rules and the schedules they
// name, each a policy view over its field as the other settings records give theirs. The code gives no
// native struct id for this record, so it carries no NativeStructInfo and only the constructors that take
// the id from a caller. The native layout is inferred, not known: the switch at offset 0, then the two
// list policies in the order above, a 24-byte block each (the 16-byte vector and the two flags).
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl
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

        public unsafe RulePolicyValue Rules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.WebControl.Settings*)GetNativeValue();
                var value = new RulePolicyValue(m_holder, (void*)(&native->Rules));
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe PolicyValue969783b0 Schedules
        {
            get
            {
                var native = (global::ksc_settings_compatibility.WebControl.Settings*)GetNativeValue();
                var value = new PolicyValue969783b0(m_holder, (void*)(&native->Schedules));
                GC.KeepAlive(this);
                return value;
            }
        }
    }
}

namespace ksc_settings_compatibility.WebControl
{
    public unsafe partial struct Settings
    {
        internal long Enabled;
        internal fixed byte Rules[24];
        internal fixed byte Schedules[24];
    }
}
