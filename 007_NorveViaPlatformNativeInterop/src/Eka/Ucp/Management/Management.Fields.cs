// The fields that the device records' Equals read and their files do not hold. Offsets inferred from the
// ones UserDeviceInfo.cs reads (HardwareId 0 and GroupId 32, 32-byte texts; OsVersion 68, DeviceName 104,
// DeviceAlias 136; ServiceInstallations 176): OsType is the 4 bytes at 64 between GroupId and OsVersion,
// DeviceType the 4 bytes at 100 between OsVersion and DeviceName, RegistrationTime (an 8-byte datetime_t)
// at 168 (see the layout). ServiceInstallation: IsUnconfirmed is the byte at 0, ServiceId the 4 bytes at
// the next 4-byte boundary. No file gives these offsets.
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Management
{
	public partial class UserDeviceInfo
	{
		public unsafe UcpClient.OsType OsType
		{
			get { var value = (UcpClient.OsType)(*(uint*)((byte*)m_holder.GetValue() + 64)); global::System.GC.KeepAlive(this); return value; }
		}

		public unsafe UcpClient.DeviceType DeviceType
		{
			get { var value = (UcpClient.DeviceType)(*(uint*)((byte*)m_holder.GetValue() + 100)); global::System.GC.KeepAlive(this); return value; }
		}
	}

	public partial class ServiceInstallation
	{
		public unsafe UcpClient.ServiceId ServiceId
		{
			get { var value = (UcpClient.ServiceId)(*(uint*)((byte*)m_holder.GetValue() + 4)); global::System.GC.KeepAlive(this); return value; }
		}
	}
}
