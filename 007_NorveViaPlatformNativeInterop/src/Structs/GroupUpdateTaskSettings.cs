using System;
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs;
/// <summary>
/// Class GroupUpdateTaskSettings
/// </summary>
[NativeStructInfo(Id = 890318587u, Size = 696u)]
public class GroupUpdateTaskSettings : TaskSettings
{
	/// <summary>
	/// Method TaskSettingsLocal for getting and setting field TaskSettingsLocal.
	/// </summary>
	public virtual UpdateTaskSettings TaskSettingsLocal
	{
		get
		{
			// Two UpdateTaskSettings records of 324 bytes each sit back to back. The second starts
			// at 48 + 324 = 372, and 372 + 324 = 696, the declared Size.
			UpdateTaskSettings l = NativeStructHelperLsKsRn.ReadStructProperty<UpdateTaskSettings>(this.Holder, 48u, 324u, 0u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			TaskSettingsLocal.op_Assign(value);
		}
	}

	/// <summary>
	/// Method TaskSettingsMobile for getting and setting field TaskSettingsMobile.
	/// </summary>
	public virtual UpdateTaskSettings TaskSettingsMobile
	{
		get
		{
			UpdateTaskSettings l = NativeStructHelperLsKsRn.ReadStructProperty<UpdateTaskSettings>(this.Holder, 372u, 324u, 1u);
			GC.KeepAlive(this);
			return l;
		}
		set
		{
			TaskSettingsMobile.op_Assign(value);
		}
	}
}
