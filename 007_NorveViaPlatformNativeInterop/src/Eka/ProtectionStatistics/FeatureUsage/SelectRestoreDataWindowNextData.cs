using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	/// <summary>
	/// The restore wizard's data step, the per-record copy of the left-out FeatureUsageWrapper.cs's (same id, same
	/// Equals). The layout is inferred: the fields follow the UiStatisticsDataWithId part at 96 in the order that
	/// Equals names them, the data size an 8-byte counter at 96, the file count a 32-bit number at 104 (its callers
	/// set it from an int).
	/// </summary>
	[NativeStructInfo(Id = 2728976005u)]
	public class SelectRestoreDataWindowNextData : UiStatisticsDataWithId, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.SelectRestoreDataWindowNextData* v()
		{
			return (protection_statistics.feature_usage.SelectRestoreDataWindowNextData*)m_holder.GetValue();
		}

		public unsafe ulong DataSize
		{
			get
			{
				long num = *(long*)((nint)m_holder.GetValue() + 96);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return (ulong)num;
			}
			set
			{
				*(long*)((nint)m_holder.GetValue() + 96) = (long)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe int FilesCount
		{
			get
			{
				int num = *(int*)((nint)m_holder.GetValue() + 104);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return num;
			}
			set
			{
				*(int*)((nint)m_holder.GetValue() + 104) = value;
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
			else if (!(obj is SelectRestoreDataWindowNextData other))
			{
				result = false;
			}
			else
			{
				// Both size and file count must match; equal sizes with different file counts are not equal.
				result = base.Equals(other) && DataSize == other.DataSize && FilesCount == other.FilesCount;
			}
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
