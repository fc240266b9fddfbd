/*
 * Wraps a 24-byte native record of four flags, each in its own 4-byte slot at offsets 8, 12, 16
 * and 20, so 20 + 4 = 24. Getters read the first byte of a slot and treat any non-zero value as
 * true. Setters go through Module1.yms with the offset and a width of 4. BLNotifySettingsCommon
 * and BLNotifySettingsPerId both embed this struct.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 2249472, Size = 24)]
	public class BLNotifySettingsSet : PragueStruct
	{
		internal BLNotifySettingsSet(IStructHolder holder)
			: base(holder)
		{
		}

		protected BLNotifySettingsSet(uint id)
			: base(id)
		{
		}

		/// <summary>
		/// Passes the same Id as the NativeStructInfo attribute on this class.
		/// </summary>
		public BLNotifySettingsSet()
			: base(2249472)
		{ }

		public virtual bool LocalReport
		{
			// MarshalAs U1 on both the getter and the setter makes the bool cross the boundary as
			// one byte.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe
				{
					// Reads one byte at offset 8, so a stored 2 gives true just as 1 does.
					bool result = *((byte*)Holder.GetValue() + 8) != 0;
					GC.KeepAlive(Holder);
					GC.KeepAlive(this);
					return result;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe
				{
					Module1.yms(value, Holder, 8, 4);
					GC.KeepAlive(this);
				}
			}
		}
		public virtual bool ETW
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe
				{
					bool result = *((byte*)Holder.GetValue() + 12) != 0;
					GC.KeepAlive(Holder);
					GC.KeepAlive(this);
					return result;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe
				{
					Module1.yms(value, Holder, 12, 4);
					GC.KeepAlive(this);
				}
			}
		}
		public virtual bool Balloon
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe
				{
					bool result = *((byte*)Holder.GetValue() + 16) != 0;
					GC.KeepAlive(Holder);
					GC.KeepAlive(this);
					return result;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe
				{
					Module1.yms(value, Holder, 16, 4);
					GC.KeepAlive(this);
				}
			}
		}
		public virtual bool Mail
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe
				{
					bool result = *((byte*)Holder.GetValue() + 20) != 0;
					GC.KeepAlive(Holder);
					GC.KeepAlive(this);
					return result;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				unsafe
				{
					Module1.yms(value, Holder, 20, 4);
					GC.KeepAlive(this);
				}
			}
		}
	}
}
