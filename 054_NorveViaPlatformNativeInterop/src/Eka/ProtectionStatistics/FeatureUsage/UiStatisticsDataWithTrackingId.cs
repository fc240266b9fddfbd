/*
 * Wraps native UI statistics data that carries a tracking id after the id data. Both marketplace
 * message-box records derive from it through the protected constructor, and they place their offer
 * lists just after the tracking id. Equality checks the id data, then the tracking id.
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

[NativeStructInfo(Id = 2162799675U)]
public class UiStatisticsDataWithTrackingId : UiStatisticsDataWithId, IUnknownStruct
{
	public UiStatisticsDataWithTrackingId() { }

	/// <summary>
	/// Attaches the wrapper to existing native memory under this type's own id.
	/// </summary>
	internal unsafe UiStatisticsDataWithTrackingId(IStructHolder owner, void* pointer) : base(owner, pointer, 2162799675u)
	{
	}

	/// <summary>
	/// Lets the message-box records store their own ids while sharing this layout.
	/// </summary>
	protected unsafe UiStatisticsDataWithTrackingId(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
	{
	}

	internal unsafe global::protection_statistics.feature_usage.UiStatisticsDataWithTrackingId* v()
	{
		return (global::protection_statistics.feature_usage.UiStatisticsDataWithTrackingId*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// The tracking id starts at 96 and takes 32 bytes, which puts the derived offer lists at 128;
	/// each read builds a new string.
	/// </summary>
	public unsafe string TrackingId => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 96L)));

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is UiStatisticsDataWithTrackingId uiStatisticsDataWithTrackingId))
		{
			return false;
		}
		// The tracking id is read only when the parent comparison succeeds; KeepAlive covers both
		// wrappers until then.
		bool result = base.Equals(uiStatisticsDataWithTrackingId) && TrackingId == uiStatisticsDataWithTrackingId.TrackingId;
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
