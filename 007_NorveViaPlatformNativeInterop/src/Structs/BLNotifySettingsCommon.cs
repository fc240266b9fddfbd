/*
 * Managed view over a 48-byte native struct reached through Holder, where each property works at a
 * fixed byte offset. The members fill the layout exactly: the PerComponent list at 8 (12 bytes),
 * GlobalSet at 20 (24 bytes, a BLNotifySettingsSet) and GlobalPreset at 44 (4 bytes), ending at
 * 48.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 2248448, Size = 48)]
	public class BLNotifySettingsCommon : PragueStruct
	{
		internal BLNotifySettingsCommon(IStructHolder holder)
			: base(holder)
		{
		}

		protected BLNotifySettingsCommon(uint id)
			: base(id)
		{
		}

		/// <summary>
		/// Passes the same Id as the NativeStructInfo attribute on this class.
		/// </summary>
		public BLNotifySettingsCommon()
			: base(2248448)
		{ }

		public virtual IExtendedList<BLNotifySettingsPerComponent> PerComponent
		{
			get
			{
				IExtendedList<BLNotifySettingsPerComponent> result;
				unsafe
				{
					result = Module1.ylb(Holder, 8, 12, 0);
				}
				GC.KeepAlive(this);
				return result;
			}
		}
		public virtual BLNotifySettingsSet GlobalSet
		{
			get
			{
				BLNotifySettingsSet result;
				unsafe
				{
					result = Module1.yle(Holder, 20, 24, 1);
				}
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Does not store value; it fetches the embedded set through the getter and calls
				// op_Assign on it with value.
				GlobalSet.op_Assign(value);
			}
		}
		public virtual uint GlobalPreset
		{
			get
			{
				unsafe
				{
					uint result = (uint)*(int*)((byte*)Holder.GetValue() + 44);
					GC.KeepAlive(Holder);
					GC.KeepAlive(this);
					return result;
				}
			}
			set
			{
				unsafe
				{
					Module1.ymt(value, Holder, 44, 4);
					GC.KeepAlive(this);
				}
			}
		}
	}
}
