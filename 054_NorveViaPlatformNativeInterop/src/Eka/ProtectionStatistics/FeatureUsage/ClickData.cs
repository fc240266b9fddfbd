/*
 * Wraps a native click statistics record that adds no fields of its own, so equality rests
 * entirely on the inherited id data once the type test passes.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.GeneratedCode;
using protection_statistics;
using protection_statistics.feature_usage;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

[NativeStructInfo(Id = 3386826506U)]
public class ClickData : UiStatisticsDataWithId, IUnknownStruct
{
	internal unsafe global::protection_statistics.feature_usage.ClickData* v()
	{
		return (global::protection_statistics.feature_usage.ClickData*)(void*)m_holder.GetValue();
	}

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is ClickData clickData))
		{
			return false;
		}
		// Beyond the type test nothing is compared here; two clicks are equal exactly when the
		// parent's comparison says so.
		bool result = base.Equals(clickData);
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
