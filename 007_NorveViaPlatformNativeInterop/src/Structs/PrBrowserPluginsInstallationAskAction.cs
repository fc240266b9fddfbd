using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class PrBrowserPluginsInstallationAskAction
/// </summary>
[NativeStructInfo(Id = 812596127u, Size = 80u)]
public partial class PrBrowserPluginsInstallationAskAction : TaskHeader
{
	/// <summary>
	/// Method ResultAction for getting and setting field ResultAction.
	/// </summary>
	public virtual unsafe uint ResultAction
	{
		// Fields follow the first 56 bytes, which belong to TaskHeader. ResultAction at 60 is
		// declared before BrowserId at 56, so declaration order is not offset order here; go by
		// the offsets.
		get
		{
			IStructHolder holder = this.Holder;
			int l = *(int*)((nint)holder.GetValue() + 60);
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return (uint)l;
		}
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 60u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method BrowserId for getting and setting field BrowserId.
	/// </summary>
	public virtual unsafe uint BrowserId
	{
		get
		{
			IStructHolder holder = this.Holder;
			int l = *(int*)((nint)holder.GetValue() + 56);
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return (uint)l;
		}
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 56u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method UiPid for getting and setting field UiPid.
	/// </summary>
	public virtual unsafe uint UiPid
	{
		get
		{
			IStructHolder holder = this.Holder;
			int l = *(int*)((nint)holder.GetValue() + 64);
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return (uint)l;
		}
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 64u, 4u);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Method SessionId for getting and setting field SessionId.
	/// </summary>
	public virtual unsafe uint SessionId
	{
		get
		{
			IStructHolder holder = this.Holder;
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

	/// <summary>
	/// Method IsGenericAlert for getting and setting field IsGenericAlert.
	/// </summary>
	public virtual unsafe bool IsGenericAlert
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			IStructHolder holder = this.Holder;
			// IsGenericAlert at 72 is the last field read, so of the declared Size of 80, bytes 76
			// to 80 are not touched by this wrapper. Only the first byte of the flag's slot is
			// tested.
			bool l = *(byte*)((nint)holder.GetValue() + 72) != 0;
			GC.KeepAlive(holder);
			GC.KeepAlive(this);
			return l;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			NativeStructHelperU32U8.WritePropertyByValue(value, this.Holder, 72u, 4u);
			GC.KeepAlive(this);
		}
	}
}
