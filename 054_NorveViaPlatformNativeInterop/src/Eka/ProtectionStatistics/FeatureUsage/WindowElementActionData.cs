/*
 * Wraps a native window-element action record and adds one read-only text field after the
 * inherited IPM data. Equality compares the parent data and then that identifier.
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

[NativeStructInfo(Id = 1685929450U)]
public class WindowElementActionData : UiStatisticsIpmData, IUnknownStruct
{
	internal unsafe global::protection_statistics.feature_usage.WindowElementActionData* v()
	{
		return (global::protection_statistics.feature_usage.WindowElementActionData*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// Like the other IPM-derived records, this type's first field begins at offset 112.
	/// </summary>
	public unsafe string WindowBusinessIdentifier => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 112L)));

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is WindowElementActionData windowElementActionData))
		{
			return false;
		}
		// A difference in the inherited IPM data skips reading the identifier, and the KeepAlive
		// calls hold both wrappers until the comparison ends.
		bool result = base.Equals(windowElementActionData) && WindowBusinessIdentifier == windowElementActionData.WindowBusinessIdentifier;
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
