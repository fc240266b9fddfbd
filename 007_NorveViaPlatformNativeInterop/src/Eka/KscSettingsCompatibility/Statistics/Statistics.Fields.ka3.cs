// The fields that the task statistics' Common Equals compares after LastResult.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 4, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics
{
    public partial class Common
    {
        public unsafe uint PercentCompleted
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 4);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 4) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.DateTime TimeStart
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 8));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.DateTime TimeFinish
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 16));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that RunProgram's Equals compares after the Common statistics.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 64, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics
{
    public partial class RunProgram
    {
        public unsafe uint ExitCode
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 64);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 64) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string StandardOut
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 68)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 68), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string StandardError
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 100)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 100), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool StdoutTruncated
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 132);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 132) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool StderrTruncated
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 133);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 133) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<byte> StandardOutBin
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 134);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<byte>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<byte> StandardErrorBin
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 158);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<byte>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The drive lists that DiskEncryption's Equals compares after FixedDriveStatuses.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 24, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics
{
    public partial class DiskEncryption
    {
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.FdeDriveStatus> RemovableDriveStatuses
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 24);
                var value = new global::NorveVia.Platform.NativeInterop.Details.FdeDriveStatusList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics.BitlockerVolumeStatus> VolumeStatuses
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 48);
                var value = new global::NorveVia.Platform.NativeInterop.Details.BitlockerVolumeStatusList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The constructors that RunProgram's callers use and its file doesn't declare, as Common declares them, with
// RunProgram's own struct id.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Statistics
{
    public partial class RunProgram
    {
        internal RunProgram(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 379923617u) { }
        internal unsafe RunProgram(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 379923617u) { }
        protected unsafe RunProgram(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected RunProgram(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }
    }
}
