/*
 * Wraps a 24-byte native record: Component as a uint at offset 8, then the PerSeverity list at 12,
 * which takes 12 bytes, so 12 + 12 = 24.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 2248704, Size = 24)]
	public class BLNotifySettingsPerComponent : PragueStruct
	{
		internal BLNotifySettingsPerComponent(IStructHolder holder)
			: base(holder)
		{
		}

		protected BLNotifySettingsPerComponent(uint id)
			: base(id)
		{
		}

		public BLNotifySettingsPerComponent()
			: base(2248704)
		{ }

		public virtual uint Component
		{
			get
			{
				unsafe
				{
					// Holder.GetValue() gives the struct's base address; the four bytes at offset
					// 8 are read as int and cast to uint.
					uint result = (uint)*(int*)((byte*)Holder.GetValue() + 8);
					// Keeps Holder and this reachable until the raw pointer read has finished.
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
		public virtual IExtendedList<BLNotifySettingsPerSeverity> PerSeverity
		{
			get
			{
				IExtendedList<BLNotifySettingsPerSeverity> result;
				unsafe
				{
					result = Module1.ylc(Holder, 12, 12, 1);
				}
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
