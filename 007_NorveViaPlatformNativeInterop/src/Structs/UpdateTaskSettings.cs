using System;
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class UpdateTaskSettings
/// </summary>
[NativeStructInfo(Id = 3709936070u, Size = 324u)]
public class UpdateTaskSettings : TaskSettings
{
	/// <summary>
	/// Method UpdateSettings for getting and setting field UpdateSettings.
	/// </summary>
	public virtual UpdateSettings UpdateSettings
	{
		get
		{
			// The four embedded records sit back to back: 48 + 88 = 136, 136 + 72 = 208, 208 + 60
			// = 268, and 268 + 56 = 324, the declared Size. Each size passed equals the Size that
			// record's own class declares.
			UpdateSettings l = NativeStructHelperLsKsRn.ReadStructProperty<UpdateSettings>(this.Holder, 48u, 88u, 0u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			// Hands value to op_Assign of the wrapper at offset 48 instead of replacing the
			// embedded record.
			this.UpdateSettings.op_Assign(value);
		}
	}

	/// <summary>
	/// Method RetrSettings for getting and setting field RetrSettings.
	/// </summary>
	public virtual RetranslationSettings RetrSettings
	{
		get
		{
			RetranslationSettings l = NativeStructHelperLsKsRn.ReadStructProperty<RetranslationSettings>(this.Holder, 136u, 72u, 1u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			RetrSettings.op_Assign(value);
		}
	}

	/// <summary>
	/// Method PatchesSettings for getting and setting field PatchesSettings.
	/// </summary>
	public virtual PatchesSettings PatchesSettings
	{
		get
		{
			PatchesSettings l = NativeStructHelperLsKsRn.ReadStructProperty<PatchesSettings>(this.Holder, 208u, 60u, 2u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			this.PatchesSettings.op_Assign(value);
		}
	}

	/// <summary>
	/// Method OperationalSettings for getting and setting field OperationalSettings.
	/// </summary>
	public virtual OperationalSettings OperationalSettings
	{
		get
		{
			OperationalSettings l = NativeStructHelperLsKsRn.ReadStructProperty<OperationalSettings>(this.Holder, 268u, 56u, 3u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			this.OperationalSettings.op_Assign(value);
		}
	}
}
