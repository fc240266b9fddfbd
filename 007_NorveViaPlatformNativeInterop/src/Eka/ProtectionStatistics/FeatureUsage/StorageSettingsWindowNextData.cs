/*
 * Exposes a native record extending UiStatisticsDataWithId with two text fields and two one-byte
 * flags: VersionNumber at offset 96, VersionLiveTime at 128, PasswordUsage at 160 and
 * CopyRestoreUtility at 161. Text is read through what Module1.aavj returns and written through
 * Module1.WriteNativeText. Flags are read as bytes and written as bools in place. Equals compares
 * the base part, both strings and both flags.
 */
using System;
using System.Runtime.InteropServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 1824451286u)]
	public class StorageSettingsWindowNextData : UiStatisticsDataWithId, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.StorageSettingsWindowNextData* v()
		{
			return (protection_statistics.feature_usage.StorageSettingsWindowNextData*)m_holder.GetValue();
		}

		public unsafe string VersionNumber
		{
			get
			{
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 96)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 96), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe string VersionLiveTime
		{
			get
			{
				// 128 is 96 plus 32, the span each text field takes in these layouts, and the
				// flags follow at 160.
				string result = new string(Module1.aavj((fb*)((nint)m_holder.GetValue() + 128)));
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((nint)m_holder.GetValue() + 128), value);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool PasswordUsage
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte reads as true, so a native value of 2 comes back as true.
				bool result = *(byte*)((nint)m_holder.GetValue() + 160) != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((nint)m_holder.GetValue() + 160) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe bool CopyRestoreUtility
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// The two flags share no bytes: PasswordUsage is at 160 and CopyRestoreUtility at
				// 161.
				bool result = *(byte*)((nint)m_holder.GetValue() + 161) != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((nint)m_holder.GetValue() + 161) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (!(obj is StorageSettingsWindowNextData storageSettingsWindowNextData))
			{
				result = false;
			}
			else
			{
				result = false;
				if (base.Equals(storageSettingsWindowNextData))
				{
					string text = storageSettingsWindowNextData.VersionNumber;
					if (VersionNumber == text)
					{
						text = storageSettingsWindowNextData.VersionLiveTime;
						// Flags are compared as normalized bools, so native bytes 1 and 2 in the
						// same slot count as equal.
						if (VersionLiveTime == text && PasswordUsage == storageSettingsWindowNextData.PasswordUsage && CopyRestoreUtility == storageSettingsWindowNextData.CopyRestoreUtility)
						{
							result = true;
						}
					}
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
