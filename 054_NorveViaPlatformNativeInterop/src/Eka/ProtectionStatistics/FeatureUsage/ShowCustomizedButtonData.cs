/*
 * Wraps a native record for a shown customised button, adding one read-only text field to the
 * product-window data. Equality compares the parent data and then ButtonId.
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

[NativeStructInfo(Id = 1234789544U)]
public class ShowCustomizedButtonData : ProductWindowShownData, IUnknownStruct
{
	internal unsafe global::protection_statistics.feature_usage.ShowCustomizedButtonData* v()
	{
		return (global::protection_statistics.feature_usage.ShowCustomizedButtonData*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// Shares offset 144 with the tracking-id sibling type, because both follow PreviousSessionId
	/// at 112.
	/// </summary>
	public unsafe string ButtonId => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 144L)));

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is ShowCustomizedButtonData showCustomizedButtonData))
		{
			return false;
		}
		// The is test rejects the sibling tracking-id type even though it uses the same offset.
		bool result = base.Equals(showCustomizedButtonData) && ButtonId == showCustomizedButtonData.ButtonId;
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
