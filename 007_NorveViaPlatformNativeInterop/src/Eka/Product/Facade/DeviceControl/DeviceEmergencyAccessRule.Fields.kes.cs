// The fields of DeviceEmergencyAccessRule that its Equals reads and its file does not hold. The native layout gives no
// offsets: inferred as DeviceInfo.generated.Fields.cs does, in the order Equals reads them (texts 32 bytes, the
// principals vector 16, the device type and the access duration 4-byte values). The rule comes from the facade and
// is only read. The principals are read through a native reader, declared as the other native readers of Module1 are.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl
{
    public partial class DeviceEmergencyAccessRule
    {
        public unsafe string Description
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 0))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string SerialNumber
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string FriendlyName
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string ParentHardwareId
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string VidPid
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string HardwareId
        {
            get { var value = new string(global::Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe global::System.Collections.Generic.IList<PrincipalInfo> Principals
        {
            get { var value = global::Module1.ReadPrincipalInfoList((byte*)GetNativeValue() + 192); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe DeviceType DeviceType
        {
            get { var value = (DeviceType)(*((uint*)((byte*)GetNativeValue() + 208))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe uint AccessDurationInHours
        {
            get { var value = *((uint*)((byte*)GetNativeValue() + 212)); global::System.GC.KeepAlive(this); return value; }
        }
    }
}

internal partial class Module1
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl.PrincipalInfo> ReadPrincipalInfoList(void* p0);
}
