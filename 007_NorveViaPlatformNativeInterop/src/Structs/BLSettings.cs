/*
 * Extends BLBaseSettings with fields from byte 576 to the end of the 648-byte native struct; the
 * bytes below 576 are not touched here. Five flags sit in 4-byte slots at 576 through 592. The
 * 48-byte BLNotifySettingsCommon occupies 596 up to 644, and the last flag fills 644 to 648. No
 * constructor is declared, so only the implicit parameterless one exists, and it calls
 * BLBaseSettings().
 */
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
	[NativeStructInfo(Id = 2228480, Size = 648)]
	public class BLSettings : BLBaseSettings
	{
		public virtual bool EnableUninstallAssisatant
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe
				{
					// Any non-zero byte at offset 576 counts as true.
					bool result = *((byte*)Holder.GetValue() + 576) != 0;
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
					// Writes through Module1.yms at offset 576 with a width of 4; that slot ends
					// where the next flag starts, at 580.
					Module1.yms(value, Holder, 576, 4);
					GC.KeepAlive(this);
				}
			}
		}
		public virtual bool EnablePatchManagementBackgroundScan
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe
				{
					bool result = *((byte*)Holder.GetValue() + 580) != 0;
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
					Module1.yms(value, Holder, 580, 4);
					GC.KeepAlive(this);
				}
			}
		}
		public virtual bool AskForBackup
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe
				{
					bool result = *((byte*)Holder.GetValue() + 584) != 0;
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
					Module1.yms(value, Holder, 584, 4);
					GC.KeepAlive(this);
				}
			}
		}
		public virtual bool AskForRControl
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe
				{
					bool result = *((byte*)Holder.GetValue() + 588) != 0;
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
					Module1.yms(value, Holder, 588, 4);
					GC.KeepAlive(this);
				}
			}
		}
		public virtual bool EnableHypervisor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe
				{
					bool result = *((byte*)Holder.GetValue() + 592) != 0;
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
					Module1.yms(value, Holder, 592, 4);
					GC.KeepAlive(this);
				}
			}
		}
		public virtual BLNotifySettingsCommon NotificationSettings
		{
			get
			{
				BLNotifySettingsCommon result;
				unsafe
				{
					// Embedded notification settings at offset 596 with size 48, which matches
					// BLNotifySettingsCommon's Size; 5 is this property's zero-based place among
					// BLSettings' members.
					result = Module1.yla(Holder, 596, 48, 5);
				}
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Assigning fetches the embedded object and calls op_Assign on it with value; the
				// property itself is not replaced.
				NotificationSettings.op_Assign(value);
			}
		}
		public virtual bool PostponeWindowsSleepModeUntilScanIsCompleted
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				unsafe
				{
					// Offset 644 comes right after the notification block, since 596 + 48 = 644.
					bool result = *((byte*)Holder.GetValue() + 644) != 0;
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
					Module1.yms(value, Holder, 644, 4);
					GC.KeepAlive(this);
				}
			}
		}
	}
}
