/*
 * Exposes a native record extending UiStatisticsDataWithId with six unsigned 64-bit counters:
 * Audio, FinancialDocuments, Images, Video, Documens and Other. They are stored back to back every
 * 8 bytes, from offset 96 to 136. Each property reads or writes its slot in place, accessing the
 * slot as a signed long and casting to and from ulong. Equals compares the base part and then all
 * six values in declaration order.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 3896471717u)]
	public class SelectBackupFolderWindowNextData : UiStatisticsDataWithId, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.SelectBackupFolderWindowNextData* v()
		{
			return (protection_statistics.feature_usage.SelectBackupFolderWindowNextData*)m_holder.GetValue();
		}

		public unsafe ulong Audio
		{
			get
			{
				// The long/ulong casts keep the bit pattern. For example, ulong.MaxValue is stored
				// as -1 and read back as 18446744073709551615, so no value changes on the round
				// trip.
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

		public unsafe ulong FinancialDocuments
		{
			get
			{
				long num = *(long*)((nint)m_holder.GetValue() + 104);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return (ulong)num;
			}
			set
			{
				*(long*)((nint)m_holder.GetValue() + 104) = (long)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe ulong Images
		{
			get
			{
				long num = *(long*)((nint)m_holder.GetValue() + 112);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return (ulong)num;
			}
			set
			{
				*(long*)((nint)m_holder.GetValue() + 112) = (long)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe ulong Video
		{
			get
			{
				long num = *(long*)((nint)m_holder.GetValue() + 120);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return (ulong)num;
			}
			set
			{
				*(long*)((nint)m_holder.GetValue() + 120) = (long)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe ulong Documens
		{
			get
			{
				long num = *(long*)((nint)m_holder.GetValue() + 128);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return (ulong)num;
			}
			set
			{
				*(long*)((nint)m_holder.GetValue() + 128) = (long)value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe ulong Other
		{
			get
			{
				// Other at 136 is the last slot, so it ends at byte 144.
				long num = *(long*)((nint)m_holder.GetValue() + 136);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return (ulong)num;
			}
			set
			{
				*(long*)((nint)m_holder.GetValue() + 136) = (long)value;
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
			else if (!(obj is SelectBackupFolderWindowNextData selectBackupFolderWindowNextData))
			{
				result = false;
			}
			else
			{
				// All seven checks are joined by &&, so evaluation stops at the first differing
				// value. For example, a differing Images skips the reads of Video, Documens and
				// Other.
				if (base.Equals(selectBackupFolderWindowNextData) && Audio == selectBackupFolderWindowNextData.Audio && FinancialDocuments == selectBackupFolderWindowNextData.FinancialDocuments && Images == selectBackupFolderWindowNextData.Images && Video == selectBackupFolderWindowNextData.Video && Documens == selectBackupFolderWindowNextData.Documens && Other == selectBackupFolderWindowNextData.Other)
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
