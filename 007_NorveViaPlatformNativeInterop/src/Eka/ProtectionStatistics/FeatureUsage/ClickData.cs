/*
 * Exposes a native record that adds no fields of its own to UiStatisticsDataWithId. v() gives
 * internal callers the typed native pointer, and Equals only adds a type check before the base
 * comparison.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 3386826506u)]
	public class ClickData : UiStatisticsDataWithId, IUnknownStruct
	{
		internal unsafe protection_statistics.feature_usage.ClickData* v()
		{
			return (protection_statistics.feature_usage.ClickData*)m_holder.GetValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (!(obj is ClickData clickData))
			{
				result = false;
			}
			else
			{
				result = base.Equals(clickData);
			}
			// Keeps both wrappers reachable until the comparison has finished reading native
			// memory.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return result;
		}
	}
}
