using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class PortableScannerSettings
/// </summary>
[NativeStructInfo(Id = 669127771u, Size = 904u)]
public class PortableScannerSettings : TaskSettings
{
	/// <summary>
	/// Method path for getting and setting field path.
	/// </summary>
	public virtual string path
	{
		// Fields of this record start at byte 48, after the TaskSettings part, and run back to
		// back up to the declared Size of 904. The last string slot starts at 892 and is 12 bytes
		// wide, and 892 + 12 = 904, so moving any offset here shifts every later one.
		get
		{
			// The final argument follows the field's position in the record, not its offset. path
			// is 0 and useRtn counts as 1 though it is read directly, so rtnPin is 2. The write
			// helper takes no such number.
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 48u, 12u, 0u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 48u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method useRtn for getting and setting field useRtn.
	/// </summary>
	public virtual unsafe bool useRtn
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			// Only the first byte of the slot is tested, so any nonzero byte there reads as true,
			// while the setter writes the whole 4-byte slot at 60.
			bool l = *(byte*)((nint)holder.GetValue() + 60) != 0;
			// Keeps the holder and this wrapper reachable until the raw read has finished, so no
			// finalizer on either can run while the pointer is in use.
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 60u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method rtnPin for getting and setting field rtnPin.
	/// </summary>
	public virtual string rtnPin
	{
		get
		{
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 64u, 12u, 2u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 64u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method newRtnPin for getting and setting field newRtnPin.
	/// </summary>
	public virtual string newRtnPin
	{
		get
		{
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 76u, 12u, 3u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 76u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method verifyScanner for getting and setting field verifyScanner.
	/// </summary>
	public virtual unsafe bool verifyScanner
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 88) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 88u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method restoreFileAttributes for getting and setting field restoreFileAttributes.
	/// </summary>
	public virtual unsafe bool restoreFileAttributes
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 92) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 92u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method settings for getting and setting field settings.
	/// </summary>
	public virtual OnDemandSettings settings
	{
		get
		{
			// The embedded record takes 544 bytes from offset 96 and ends at 640, where useOds
			// begins.
			OnDemandSettings l = NativeStructHelperLsKsRn.ReadStructProperty<OnDemandSettings>(this.Holder, 96u, 544u, 6u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			// The setter never swaps out the embedded record. It gets the wrapper for offset 96
			// and hands value to that wrapper's op_Assign.
			settings.op_Assign(value);
		}
	}

	/// <summary>
	/// Method useOds for getting and setting field useOds.
	/// </summary>
	public virtual unsafe bool useOds
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 640) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 640u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method ovalSettings for getting and setting field ovalSettings.
	/// </summary>
	public virtual OvalScanTaskSettings ovalSettings
	{
		get
		{
			// 648 + 160 = 808, the offset of useOval.
			OvalScanTaskSettings l = NativeStructHelperLsKsRn.ReadStructProperty<OvalScanTaskSettings>(this.Holder, 648u, 160u, 8u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			ovalSettings.op_Assign(value);
		}
	}

	/// <summary>
	/// Method useOval for getting and setting field useOval.
	/// </summary>
	public virtual unsafe bool useOval
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 808) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 808u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method trafficCaptureSettings for getting and setting field trafficCaptureSettings.
	/// </summary>
	public virtual TrafficCaptureSettings trafficCaptureSettings
	{
		get
		{
			// 812 + 64 = 876, where useTrafficCapture begins.
			TrafficCaptureSettings l = NativeStructHelperLsKsRn.ReadStructProperty<TrafficCaptureSettings>(this.Holder, 812u, 64u, 10u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			trafficCaptureSettings.op_Assign(value);
		}
	}

	/// <summary>
	/// Method useTrafficCapture for getting and setting field useTrafficCapture.
	/// </summary>
	public virtual unsafe bool useTrafficCapture
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 876) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 876u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	///  Field licenseData Property for read only
	/// </summary>
	public virtual IExtendedList<byte> licenseData
	{
		get
		{
			// There is no setter, so the 12-byte array slot at 880 is reached only through the
			// returned list.
			IExtendedList<byte> l = NativeStructHelperLsKsRn.ReadPrimitiveTypeArrayProperty<byte>(this.Holder, 880u, 12u, 12u);
			GC.KeepAlive(this);
			return l;
		}
	}

	/// <summary>
	/// Method customTempDirectory for getting and setting field customTempDirectory.
	/// </summary>
	public virtual string customTempDirectory
	{
		get
		{
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 892u, 12u, 13u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 892u, 12u);
			GC.KeepAlive(this);
		}
	}
}
