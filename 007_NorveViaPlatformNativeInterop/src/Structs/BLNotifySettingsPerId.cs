/*
 * Wraps a 44-byte native record of three uints at offsets 8, 12 and 16, then an embedded 24-byte
 * BLNotifySettingsSet at 20, so 20 + 24 = 44. Each uint setter writes through Module1.ymt with its
 * offset and a width of 4.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 2249216, Size = 44)]
	public class BLNotifySettingsPerId : PragueStruct
	{
		internal BLNotifySettingsPerId(IStructHolder holder)
			: base(holder)
		{
		}

		protected BLNotifySettingsPerId(uint id)
			: base(id)
		{
		}

		/// <summary>
		/// Passes the same Id as the NativeStructInfo attribute on this class.
		/// </summary>
		public BLNotifySettingsPerId()
			: base(2249216)
		{ }

		public virtual uint Component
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
		public virtual uint Severity
		{
			get
			{
				unsafe
				{
					uint result = (uint)*(int*)((byte*)Holder.GetValue() + 12);
					GC.KeepAlive(Holder);
					GC.KeepAlive(this);
					return result;
				}
			}
			set
			{
				unsafe
				{
					Module1.ymt(value, Holder, 12, 4);
					GC.KeepAlive(this);
				}
			}
		}
		public virtual uint EventID
		{
			get
			{
				unsafe
				{
					uint result = (uint)*(int*)((byte*)Holder.GetValue() + 16);
					GC.KeepAlive(Holder);
					GC.KeepAlive(this);
					return result;
				}
			}
			set
			{
				unsafe
				{
					Module1.ymt(value, Holder, 16, 4);
					GC.KeepAlive(this);
				}
			}
		}
		public virtual BLNotifySettingsSet Set
		{
			get
			{
				BLNotifySettingsSet result;
				unsafe
				{
					// The last argument, 3, is Set's zero-based place among this class's four
					// properties, the same pattern the other embedded members here follow.
					result = Module1.yle(Holder, 20, 24, 3);
				}
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Assigning fetches the embedded set and calls op_Assign on it with value; the
				// property itself is not replaced.
				Set.op_Assign(value);
			}
		}
	}
}
