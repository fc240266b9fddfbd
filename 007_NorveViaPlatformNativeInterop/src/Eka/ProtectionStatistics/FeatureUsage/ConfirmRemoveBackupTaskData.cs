/*
 * Exposes a native record whose one field beyond UiStatisticsDataWithId is a one-byte flag at
 * offset 96, surfaced as BackupRemoval. Equals combines the base comparison with that flag.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 2135254838u)]
	public class ConfirmRemoveBackupTaskData : UiStatisticsDataWithId, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.ConfirmRemoveBackupTaskData* v()
		{
			return (protection_statistics.feature_usage.ConfirmRemoveBackupTaskData*)m_holder.GetValue();
		}

		public unsafe bool BackupRemoval
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte reads as true, so a stored 2 comes back as true. The setter
				// writes a C# bool, so managed writes store 0 or 1.
				bool result = *(byte*)((nint)m_holder.GetValue() + 96) != 0;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((nint)m_holder.GetValue() + 96) = value;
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
			else if (!(obj is ConfirmRemoveBackupTaskData confirmRemoveBackupTaskData))
			{
				result = false;
			}
			else
			{
				// The flags are compared as bools after that normalization, so records holding 1
				// and 2 at offset 96 count as equal.
				if (base.Equals(confirmRemoveBackupTaskData) && BackupRemoval == confirmRemoveBackupTaskData.BackupRemoval)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
