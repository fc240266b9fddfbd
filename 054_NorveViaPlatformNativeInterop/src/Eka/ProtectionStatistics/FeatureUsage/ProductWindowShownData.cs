/*
 * Wraps a native product-window-shown record and adds one read-only text field, PreviousSessionId,
 * after the inherited IPM data. Two derived types build on it, one with a tracking id and one with
 * a button id.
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

[NativeStructInfo(Id = 711907958U)]
public class ProductWindowShownData : UiStatisticsIpmData, IUnknownStruct
{
	internal unsafe global::protection_statistics.feature_usage.ProductWindowShownData* v()
	{
		return (global::protection_statistics.feature_usage.ProductWindowShownData*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// PreviousSessionId sits at 112 and takes 32 bytes, so the fields of both derived types begin
	/// at 144.
	/// </summary>
	public unsafe string PreviousSessionId => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 112L)));

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is ProductWindowShownData productWindowShownData))
		{
			return false;
		}
		// Compares the IPM data first, then PreviousSessionId, stopping at the first difference.
		bool result = base.Equals(productWindowShownData) && PreviousSessionId == productWindowShownData.PreviousSessionId;
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
