/*
 * Exposes a native record that adds two 32-bit counters to ProductWindowShownData,
 * TotalFeaturesCount at offset 144 and ConfiguredFeaturesCount at 148. Both are read and written
 * in place. Equals compares the base part, then both counts.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 4128753617u)]
	public class ScamProtectionPageShownData : ProductWindowShownData, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.ScamProtectionPageShownData* v()
		{
			return (protection_statistics.feature_usage.ScamProtectionPageShownData*)m_holder.GetValue();
		}

		public unsafe int TotalFeaturesCount
		{
			get
			{
				// The two ints are adjacent, 4 bytes apart. No code ties them together, so
				// ConfiguredFeaturesCount can be set above TotalFeaturesCount.
				int num = *(int*)((nint)m_holder.GetValue() + 144);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return num;
			}
			set
			{
				*(int*)((nint)m_holder.GetValue() + 144) = value;
				GC.KeepAlive(this);
				GC.KeepAlive(this);
			}
		}

		public unsafe int ConfiguredFeaturesCount
		{
			get
			{
				int num = *(int*)((nint)m_holder.GetValue() + 148);
				GC.KeepAlive(this);
				GC.KeepAlive(this);
				return num;
			}
			set
			{
				*(int*)((nint)m_holder.GetValue() + 148) = value;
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
			else if (!(obj is ScamProtectionPageShownData scamProtectionPageShownData))
			{
				result = false;
			}
			else
			{
				// Because && short-circuits, a base mismatch returns false before either count is
				// read.
				if (base.Equals(scamProtectionPageShownData) && TotalFeaturesCount == scamProtectionPageShownData.TotalFeaturesCount && ConfiguredFeaturesCount == scamProtectionPageShownData.ConfiguredFeaturesCount)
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
