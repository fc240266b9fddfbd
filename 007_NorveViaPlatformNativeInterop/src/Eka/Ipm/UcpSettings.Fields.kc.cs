// The fields of UcpSettings that its Equals and its callers (010, 013, 029) read.
// The layout of ipm.UcpSettings is inferred from the callers: the CustomizableItem base first, then the fields in the order
// its Equals touches them.
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    public unsafe partial class UcpSettings
    {
        public bool IsUcpEnabled
        {
            get
            {
                bool result = NativePointer()->is_ucp_enabled != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public bool ShowAlertsAfterActivationSkipped
        {
            get
            {
                bool result = NativePointer()->show_alerts_after_activation_skipped != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public bool ShowAlertsAfterSilentActivation
        {
            get
            {
                bool result = NativePointer()->show_alerts_after_silent_activation != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public bool AlertFirstStartAtReboot
        {
            get
            {
                bool result = NativePointer()->alert_first_start_at_reboot != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public uint AlertFirstStartPeriod
        {
            get
            {
                uint result = NativePointer()->alert_first_start_period;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public bool AlertRepeatAtReboot
        {
            get
            {
                bool result = NativePointer()->alert_repeat_at_reboot != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public uint AlertRepeatPeriod
        {
            get
            {
                uint result = NativePointer()->alert_repeat_period;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public uint AlertCount
        {
            get
            {
                uint result = NativePointer()->alert_count;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public RegistrationForm RegistrationFormType
        {
            get
            {
                RegistrationForm result = (RegistrationForm)NativePointer()->registration_form_type;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public string PortalActivationTarget
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&NativePointer()->portal_activation_target));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public string PortalRegistrationTarget
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&NativePointer()->portal_registration_target));
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace ipm
{
    public unsafe partial struct UcpSettings
    {
        internal global::product_platform.ipm.CustomizableItem customizable_item;
        internal byte is_ucp_enabled;
        internal byte show_alerts_after_activation_skipped;
        internal byte show_alerts_after_silent_activation;
        internal byte alert_first_start_at_reboot;
        internal uint alert_first_start_period;
        internal byte alert_repeat_at_reboot;
        internal uint alert_repeat_period;
        internal uint alert_count;
        internal uint registration_form_type;
        internal global::NativeLayouts.types.NativeTextBuffer portal_activation_target;
        internal global::NativeLayouts.types.NativeTextBuffer portal_registration_target;
    }
}
