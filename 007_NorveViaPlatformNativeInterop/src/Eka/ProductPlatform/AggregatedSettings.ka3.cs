// The settings lists that AggregatedSettings' Equals compares after the legacy task-manager settings, and that the settings container fills.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 24, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class AggregatedSettings
    {
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.TaskManagerSettingsRequest> TaskManagerSettingsRequests
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 24);
                var value = new global::NorveVia.Platform.NativeInterop.Details.TaskManagerSettingsRequestList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.TaskManagerSettingsRequest> TaskManagerSettingsRequestsPragueAdhoc
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 48);
                var value = new global::NorveVia.Platform.NativeInterop.Details.TaskManagerSettingsRequestList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.AggregatedSettings.ServiceSettings> ServiceSettingsProperty
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 72);
                var value = new global::NorveVia.Platform.NativeInterop.Details.ServiceSettingsList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Details.EkaStruct> CompatibilityLayerSettings
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 96);
                var value = new global::NorveVia.Platform.NativeInterop.Details.EkaStructList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Details.EkaStruct> FacadeSettings
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 120);
                var value = new global::NorveVia.Platform.NativeInterop.Details.EkaStructList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The serialized settings of a profile, which LegacyTaskManagerSettings' Equals compares after Profile and the settings container fills.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class AggregatedSettings
    {
    public partial class LegacyTaskManagerSettings
    {
        public unsafe global::System.Collections.Generic.IList<byte> Settings
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<byte>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
    }
}

// The options of a task-manager request, which its Equals compares after Profile.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class AggregatedSettings
    {
    public partial class TaskManagerSettingsRequest
    {
        public unsafe uint Options
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 32) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
    }
}
