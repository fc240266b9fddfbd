// The file change kinds that FileModificationType's Equals compares after Created: one flag each.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 1, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor
{
    public partial class FileModificationType
    {
        public unsafe bool Changed
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 1);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 1) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool Deleted
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 2);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 2) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool SecurityChanged
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 3) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool AttributesChanged
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 4);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 4) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
