/*
 * Wraps a 24-byte native record: Severity as a uint at offset 8, then the list of
 * BLNotifySettingsPerId at 12, which takes 12 bytes.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 2248960, Size = 24)]
	public class BLNotifySettingsPerSeverity : PragueStruct
	{
		internal BLNotifySettingsPerSeverity(IStructHolder holder)
			: base(holder)
		{
		}

		protected BLNotifySettingsPerSeverity(uint id)
			: base(id)
		{
		}

		public BLNotifySettingsPerSeverity()
			: base(2248960)
		{ }

		public virtual uint Severity
		{
			get
			{
				unsafe
				{
					uint result = (uint)*(int*)((byte*)Holder.GetValue() + 8);
					GC.KeepAlive(Holder);
					GC.KeepAlive(this);
					return result;
				}
			}
			set
			{
				unsafe
				{
					Module1.ymt(value, Holder, 8, 4);
					GC.KeepAlive(this);
				}
			}
		}
		/// <summary>
		/// Has a getter only: the list is reached through the returned IExtendedList, and there is
		/// no setter to replace it.
		/// </summary>
		public virtual IExtendedList<BLNotifySettingsPerId> PerId
		{
			get
			{
				IExtendedList<BLNotifySettingsPerId> result;
				unsafe
				{
					result = Module1.yld(Holder, 12, 12, 1);
				}
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
