/*
 * Wraps a native feature-status record with no fields of its own, so it adds only its id, its
 * constructors and a type-checked equality that defers to the parent.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.GeneratedCode;
using protection_statistics;
using protection_statistics.feature_usage;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

[NativeStructInfo(Id = 67074859U)]
public class FeatureStatusData : UiStatisticsDataWithId, IUnknownStruct
{
	public FeatureStatusData() { }

	/// <summary>
	/// The internal constructor attaches the wrapper to existing native memory and tags it with
	/// this type's id.
	/// </summary>
	internal unsafe FeatureStatusData(IStructHolder owner, void* pointer) : base(owner, pointer, 67074859u)
	{
	}

	internal unsafe global::protection_statistics.feature_usage.FeatureStatusData* v()
	{
		return (global::protection_statistics.feature_usage.FeatureStatusData*)(void*)m_holder.GetValue();
	}

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is FeatureStatusData featureStatusData))
		{
			return false;
		}
		// Once the type test passes, equality is decided entirely by the inherited id data.
		bool result = base.Equals(featureStatusData);
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
