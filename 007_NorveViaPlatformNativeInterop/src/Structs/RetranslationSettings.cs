using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class RetranslationSettings
/// </summary>
[NativeStructInfo(Id = 1367306401u, Size = 72u)]
public class RetranslationSettings : TaskSettings
{
	/// <summary>
	/// Method UseRetr for getting and setting field UseRetr.
	/// </summary>
	public virtual unsafe bool UseRetr
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			// The layout after the 48-byte TaskSettings part is flags at 48 and 52, a 12-byte
			// string at 56 and a 4-byte mode at 68. It ends at 72, the Size that
			// UpdateTaskSettings passes for this record.
			bool l = *(byte*)((nint)holder.GetValue() + 48) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 48u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method ForceUseRetranslation for getting and setting field ForceUseRetranslation.
	/// </summary>
	public virtual unsafe bool ForceUseRetranslation
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			bool l = *(byte*)((nint)holder.GetValue() + 52) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 52u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method RetrPath for getting and setting field RetrPath.
	/// </summary>
	public virtual string RetrPath
	{
		get
		{
			// Ordinal 2 comes after UseRetr and ForceUseRetranslation at 0 and 1.
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 56u, 12u, 2u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 56u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method RetranslationMode for getting and setting field RetranslationMode.
	/// </summary>
	public virtual unsafe uint RetranslationMode
	{
		get
		{
			IStructHolder holder = this.Holder;
			// The cast to uint is unchecked, so a stored -1 reads as 4294967295.
			int l = *(int*)((nint)holder.GetValue() + 68);
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return (uint)l;
		}
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 68u, 4u);
			GC.KeepAlive(this);
		}
	}
}
