/*
 * Wraps a native balloon IPM action record and exposes two read-only text fields that follow the
 * inherited IPM data. Equality compares the inherited data, then Action, then Severity, and stops
 * at the first difference.
 */
using System;
using System.Runtime.CompilerServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.GeneratedCode;
using protection_statistics;
using protection_statistics.feature_usage;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

[NativeStructInfo(Id = 2811307517U)]
public class BalloonIpmActionData : UiStatisticsIpmData, IUnknownStruct
{
	internal unsafe global::protection_statistics.feature_usage.BalloonIpmActionData* v()
	{
		return (global::protection_statistics.feature_usage.BalloonIpmActionData*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// Text fields in this record start at offset 112, and Severity follows 32 bytes later at 144.
	/// </summary>
	public unsafe string Action => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 112L)));

	public unsafe string Severity => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 144L)));

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is BalloonIpmActionData balloonIpmActionData))
		{
			return false;
		}
		// The is test also accepts derived types; the KeepAlive calls keep both wrappers reachable
		// until every field has been read through raw pointers.
		bool result = base.Equals(balloonIpmActionData) && Action == balloonIpmActionData.Action && Severity == balloonIpmActionData.Severity;
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
