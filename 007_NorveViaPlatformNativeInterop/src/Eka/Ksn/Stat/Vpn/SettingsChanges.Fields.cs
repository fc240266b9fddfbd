// The fields of the VPN settings-statistics records (SettingsChanges.cs, UrlAction.cs, AdaptiveAction.generated.cs)
// that their Equals reads and their files do not hold. The native layout gives no offsets: inferred, laid out
// after the field each file reads (SettingsChanges reads none; UrlAction its ConnectionMode and AdaptiveAction its
// Scenario, 4 bytes at 0), in the order the Equals names them, each at its own size's boundary (a mode or
// modification 4 bytes, a native list 16 bytes, a text 32 bytes); the types follow the names and the enums of
// this namespace. The real offsets are not known.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn.SettingsStatistics;

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn
{
    public partial class SettingsChanges
    {
        public unsafe ReconnectionModification ReconnectionModification
        {
            get { var result = *(ReconnectionModification*)GetNativeValue(); System.GC.KeepAlive(this); return result; }
        }

        public unsafe IList<UrlAction> UrlActions
        {
            get { var result = new UrlActionVector(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8)); System.GC.KeepAlive(this); return result; }
        }

        public unsafe IList<WiFiAction> WiFiActions
        {
            get { var result = new WiFiActionVector(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 24)); System.GC.KeepAlive(this); return result; }
        }

        public unsafe VulnerableWifiNotificationSettingModification VulnerableWifiNotification
        {
            get { var result = *(VulnerableWifiNotificationSettingModification*)((byte*)GetNativeValue() + 40); System.GC.KeepAlive(this); return result; }
        }

        public unsafe IList<AdaptiveAction> AdaptiveActions
        {
            get { var result = new AdaptiveActionVector(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 48)); System.GC.KeepAlive(this); return result; }
        }
    }

    public partial class UrlAction
    {
        public unsafe uint ModificationType
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 4); System.GC.KeepAlive(this); return result; }
        }

        public string Url
        {
            get { string result = m_holder.GetString(8, 32); System.GC.KeepAlive(this); return result; }
        }

        public unsafe IList<string> Country
        {
            get { var result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 40)); System.GC.KeepAlive(this); return result; }
        }
    }

    public partial class AdaptiveAction
    {
        public unsafe ModificationType ModificationTypeProperty
        {
            get { var result = *(ModificationType*)((byte*)GetNativeValue() + 4); System.GC.KeepAlive(this); return result; }
        }

        public unsafe uint ConnectionMode
        {
            get { var result = *(uint*)((byte*)GetNativeValue() + 8); System.GC.KeepAlive(this); return result; }
        }

        public unsafe IList<string> Country
        {
            get { var result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 16)); System.GC.KeepAlive(this); return result; }
        }
    }
}
