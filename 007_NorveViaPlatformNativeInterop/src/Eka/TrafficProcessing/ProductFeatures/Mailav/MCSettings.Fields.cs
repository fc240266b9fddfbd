// The mail settings record fields that MCSettings.cs compares in Equals. The record starts with the
// anti-malware protection settings (280 bytes, as Module1.ppe copies them); the mail fields follow
// in the order Equals reads them, one 4-byte slot each, as Structs.MCSettings lays out its own
// (a flag is its first byte). The real offsets are not known.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Mailav
{
	public partial class MCSettings
	{
		public bool CheckTrafficMonitorMessages { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(280); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(280, value); }

		public bool CheckIncomingMessagesOnly { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(284); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(284, value); }

		public bool CheckExternalPluginMessages { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(288); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(288, value); }

		public unsafe uint SetOutlookPluginParams
		{
			get
			{
				var result = *(uint*)((nint)GetNativeValue() + 292L);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				*(uint*)((nint)GetNativeValue() + 292L) = value;
				GC.KeepAlive(this);
			}
		}

		public bool WebMailSupport { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(296); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(296, value); }

		public bool EwsSupport { [return: MarshalAs(UnmanagedType.U1)] get => GetFlag(300); [param: MarshalAs(UnmanagedType.U1)] set => SetFlag(300, value); }

		private unsafe bool GetFlag(long offset)
		{
			bool result = *(byte*)((nint)GetNativeValue() + offset) != 0;
			GC.KeepAlive(this);
			return result;
		}

		private unsafe void SetFlag(long offset, bool value)
		{
			*(byte*)((nint)GetNativeValue() + offset) = value ? (byte)1 : (byte)0;
			GC.KeepAlive(this);
		}

		public override int GetHashCode() => base.GetHashCode();
	}
}

/// <summary>
/// Native copy of an anti-malware protection settings record into another (the destination first, the
/// source second), which the mail settings' ProtectionSettings setter calls, declared as the other native
/// assign helpers of Module1 are: the native product does the copy.
/// </summary>
internal partial class Module1
{
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void AssignAntimalwareProtectionSettings(antimalware.ProtectionSettings* p0, antimalware.ProtectionSettings* p1);
}
