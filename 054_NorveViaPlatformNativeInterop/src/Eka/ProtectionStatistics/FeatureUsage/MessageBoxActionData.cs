/*
 * Wraps a native message-box action record and exposes two read-only text fields after the
 * inherited IPM data. Equality checks the parent data, then ContentType, then Action.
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

[NativeStructInfo(Id = 3720261248U)]
public class MessageBoxActionData : UiStatisticsIpmData, IUnknownStruct
{
	internal unsafe global::protection_statistics.feature_usage.MessageBoxActionData* v()
	{
		return (global::protection_statistics.feature_usage.MessageBoxActionData*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// ContentType opens this type's fields at offset 112, and Action follows 32 bytes later at
	/// 144.
	/// </summary>
	public unsafe string ContentType => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 112L)));

	public unsafe string Action => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 144L)));

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is MessageBoxActionData messageBoxActionData))
		{
			return false;
		}
		// Because of the is test, a derived object can pass this comparison when its shared fields
		// match.
		bool result = base.Equals(messageBoxActionData) && ContentType == messageBoxActionData.ContentType && Action == messageBoxActionData.Action;
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
