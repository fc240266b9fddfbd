using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class UpdateSource
/// </summary>
[NativeStructInfo(Id = 1015713453u, Size = 28u)]
public class UpdateSource : PragueStruct
{
	internal UpdateSource(IStructHolder holder)
		: base(holder)
	{
	}

	protected UpdateSource(uint id)
		: base(id)
	{
	}

	/// <summary>
	/// Passes the same Id that the NativeStructInfo attribute declares, and the two must stay
	/// equal.
	/// </summary>
	public UpdateSource()
		: base(1015713453u)
	{
	}

	/// <summary>
	/// Method Enable for getting and setting field Enable.
	/// </summary>
	public virtual unsafe bool Enable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			// Enable owns a 4-byte slot at 8, but only its first byte is read.
			bool l = *(byte*)((nint)holder.GetValue() + 8) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 8u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method Path for getting and setting field Path.
	/// </summary>
	public virtual string Path
	{
		get
		{
			// Path takes bytes 12 to 24 and Type the last 4, filling the 28 bytes the attribute
			// declares.
			string l = NativeStructHelperLsKsRn.ReadStringProperty(this.Holder, 12u, 12u, 1u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			NativeStructHelperLsKsRn.WriteStringProperty(value, this.Holder, 12u, 12u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method Type for getting and setting field Type.
	/// </summary>
	public virtual unsafe uint Type
	{
		get
		{
			IStructHolder holder = this.Holder;
			int l = *(int*)((nint)holder.GetValue() + 24);
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return (uint)l;
		}
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 24u, 4u);
			GC.KeepAlive(this);
		}
	}
}
