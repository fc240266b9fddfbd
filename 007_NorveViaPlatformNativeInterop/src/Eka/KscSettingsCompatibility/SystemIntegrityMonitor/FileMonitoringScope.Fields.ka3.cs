// The fields that FileMonitoringScope's Equals compares after Includes.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 24, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class FileMonitoringScope
    {
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileMonitoringObject> Excludes
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 24);
                var value = new global::NorveVia.Platform.NativeInterop.Details.FileMonitoringObjectList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.SimPrincipal> TrustedPrincipals
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 48);
                var value = new global::NorveVia.Platform.NativeInterop.Details.SimPrincipalList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe uint HashMode
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 72);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 72) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileModificationType ObjectModificationType
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor.FileModificationType(m_holder, (byte*)GetNativeValue() + 76);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
