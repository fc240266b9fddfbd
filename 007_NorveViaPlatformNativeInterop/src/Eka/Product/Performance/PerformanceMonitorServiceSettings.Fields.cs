// The fields of PerformanceMonitorServiceSettings that its Equals reads: the trace state, level and type (the
// enums of this namespace) and the rotation size. The native layout gives no offsets: inferred, 4-byte values
// one after another in the order Equals names them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Performance
{
    public partial class PerformanceMonitorServiceSettings
    {
        /// <summary>A new native record, as the performance monitor settings controller starts from.</summary>
        public PerformanceMonitorServiceSettings() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(0x18B6DDC2u))
        {
        }

        public unsafe TraceState TraceState
        {
            get { var value = (TraceState)(*(uint*)GetNativeValue()); global::System.GC.KeepAlive(this); return value; }
            set { *(uint*)GetNativeValue() = (uint)value; global::System.GC.KeepAlive(this); }
        }

        public unsafe TraceLevel TraceLevel
        {
            get { var value = (TraceLevel)(*(uint*)((byte*)GetNativeValue() + 4)); global::System.GC.KeepAlive(this); return value; }
            set { *(uint*)((byte*)GetNativeValue() + 4) = (uint)value; global::System.GC.KeepAlive(this); }
        }

        public unsafe TraceType TraceType
        {
            get { var value = (TraceType)(*(uint*)((byte*)GetNativeValue() + 8)); global::System.GC.KeepAlive(this); return value; }
            set { *(uint*)((byte*)GetNativeValue() + 8) = (uint)value; global::System.GC.KeepAlive(this); }
        }

        public unsafe uint MaxRotationFileSizeInMb
        {
            get { var value = *(uint*)((byte*)GetNativeValue() + 12); global::System.GC.KeepAlive(this); return value; }
            set { *(uint*)((byte*)GetNativeValue() + 12) = value; global::System.GC.KeepAlive(this); }
        }
    }
}
